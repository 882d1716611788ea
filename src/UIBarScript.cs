using UnityEngine;
using UnityEngine.UI;

public class UIBarScript : MonoBehaviour {

	//recebidos do MobileControlDorvenix a cada frame
	public float NewValue;
	public int mVeloc;
	public int mGear;

	//as barras do rpm, a velocidade e a marcha
	public GameObject[] barras;
	public Text textoVeloc;
	public Text textoMarcha;

	void Update () {
		int acesas = (int)(NewValue * barras.Length + 0.5f);
		for(int i = 0; i < barras.Length; i++){
			barras[i].SetActive(i < acesas);
		}
		textoVeloc.text = "" + mVeloc;
		if(mGear == 0){
			textoMarcha.text = "R";
		} else if(mGear == 1){
			textoMarcha.text = "N";
		} else {
			textoMarcha.text = "" + (mGear - 1);
		}
	}
}
