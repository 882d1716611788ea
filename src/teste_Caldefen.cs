/*
 * Counts app launches in ObscuredPrefs and swaps to the expired canvas once the count passes
 * vezesLimite. It shows today's date and a 1-based day-of-week number. Calcular combines the day
 * number typed into the input field with the current day, month and year into a single integer.
 */
using UnityEngine;
using System;

public class teste_Caldefen : MonoBehaviour {
	public UnityEngine.UI.Text mostraData;
	public UnityEngine.UI.InputField diaSemana;
	public UnityEngine.UI.Text resultado;
	public GameObject canvasNormal;
	public GameObject canvasExpirado;

	private CodeStage.AntiCheat.ObscuredTypes.ObscuredInt vezes = 0;
	private CodeStage.AntiCheat.ObscuredTypes.ObscuredInt vezesLimite = 8;
	private CodeStage.AntiCheat.ObscuredTypes.ObscuredString nPPrefs = "oiuts";

	void Start () {
		// On a missing key GetInt gives 0, so the key is seeded with 1. The increment below then
		// makes the first launch store 2, and the normal canvas shows for stored values 2 through
		// 8, seven launches in all.
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(nPPrefs) != 0){
		} else {
			CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(nPPrefs, 1);
		}

		vezes = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(nPPrefs);
		vezes++;
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(nPPrefs, (int) vezes);

		if(vezes > vezesLimite){
			canvasNormal.SetActive(false);
			canvasExpirado.SetActive(true);
		} else {
			canvasNormal.SetActive(true);
			canvasExpirado.SetActive(false);
		}
			
		Debug.Log("Vezes: " + vezes);

		mostraData.text = System.DateTime.Now.ToString ("dd/MM/yyyy");
		// DayOfWeek runs from Sunday 0 to Saturday 6, so this shows 1 to 7.
		diaSemana.text =((int)DateTime.Now.DayOfWeek + 1)+"";
	}

	void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)){
			Sair();
		}
	}

	public void Calcular(){
		// Convert.ToInt32 throws on non-numeric input, and a 0 here makes the division below
		// throw.
		int d2 = System.Convert.ToInt32 (diaSemana.text);
		int d1 = System.Convert.ToInt32 (System.DateTime.Now.ToString ("dd"));
		int m1 = System.Convert.ToInt32 (System.DateTime.Now.ToString ("MM"));
		int a1 = System.Convert.ToInt32 (System.DateTime.Now.ToString ("yyyy"));


		// Equals d1*m1 + a1/d2 using integer division, because the first term multiplied out
		// divides exactly by d2*d2.
		resultado.text = ((d1*d2*m1*d2+a1*d2)/(d2*d2)).ToString();
	}

	public void Sair() {
		Application.Quit ();
	}
}
