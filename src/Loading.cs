/*
 * Loads the scene named under key sctl asynchronously, falling back to sctlRSE when sctl is empty,
 * so a load with no new request repeats the last scene. It clears sctl, remembers the scene in
 * sctlRSE and shows streaming progress in loadingPorc.
 */
using UnityEngine.UI;
using UnityEngine;

public class Loading : MonoBehaviour {

	public int status;
	public Text loadingPorc;
	public string sceneToLoad = string.Empty;

	// Use this for initialization
	void Start () {

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		sceneToLoad = PlayerPrefs.GetString ("sctl");
		if (sceneToLoad == string.Empty) {
			sceneToLoad = PlayerPrefs.GetString ("sctlRSE");
		}
		PlayerPrefs.SetString ("sctl", string.Empty);
		PlayerPrefs.SetString ("sctlRSE", sceneToLoad);
		Time.timeScale = 1;
		Application.LoadLevelAsync(sceneToLoad);
	}
	
	// Update is called once per frame
	void Update () {
		if (status == 0) {
				
				status = 1;
				
		}
		//write load in text
		if (loadingPorc) {
						loadingPorc.text = "" + Application.GetStreamProgressForLevel (sceneToLoad);
				}
	}
}
