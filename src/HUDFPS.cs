using UnityEngine;

/// Attach this script as a parent to some game object. It will show the frames per second.
public class HUDFPS : MonoBehaviour
{
	public int forceFPS = 0;
	public float updateInterval = 0.5f;
	private float accum; // FPS accumulated over the interval
	private int frames; // Frames drawn over the interval
	private float timeleft; // Left time for current interval
	private int showFPS;
	
	void  Start (){
		PlayerPrefs.SetInt("sfp", 1);
		showFPS = PlayerPrefs.GetInt("sfp");
		if(showFPS == 0){
			if(forceFPS == 0){
				gameObject.SetActive (false);
			} else {
				gameObject.SetActive (true);
			}
		} else {
			gameObject.SetActive (true);
		}
		
		if (!guiText)
		{
			Debug.Log("UtilityFramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;  
	}
	
	void  Update (){
		timeleft -= Time.deltaTime;
		// Each frame adds timeScale/deltaTime, and the interval's FPS is the mean. For example, 30
		// frames of 1/60 s each average to 60.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0)
		{
			// display two fractional digits (f2 format)
			float fps = accum / frames;
			string format = System.String.Format("{0:F2} FPS",fps);
			guiText.text = format;
			
			// Below 10 FPS is red, 10 up to 30 is yellow, and 30 or more is green.
			if(fps < 10){
				guiText.material.color = Color.red;
			} else if(fps < 30){
				guiText.material.color = Color.yellow;
			}
			else
				guiText.material.color = Color.green;
			
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
}
