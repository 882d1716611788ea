/*
 * Switches a car's aerodynamic coefficients between a normal set and a drafting set, vetorVacuo.
 * Start chooses the normal set: vetorInicial for the player's car, or VetorIA indexed by the saved
 * "cDif" for other cars. It also turns off wear on every child wheel. The sight callbacks apply
 * the drafting set while targets are seen and restore the normal set when they leave.
 */
using UnityEngine;

public class Vacuo : MonoBehaviour 
{
	private IRDSCarControllInput souPlayer;
	private IRDSAerodynamicResistance aero;
	public Vector3 vetorInicial;
	public Vector3 vetorVacuo;
	public bool souJogador;
	public Vector3[] VetorIA;
	/// <summary>
	/// Index into VetorIA, so VetorIA needs an entry for every saved "cDif" value.
	/// </summary>
	public int qualDif;
	private IRDSWheel[] pneus;
	
	// Use this for initialization
	void Start () 
	{
		qualDif = PlayerPrefs.GetInt("cDif");
		aero = GetComponent<IRDSAerodynamicResistance>();
		souPlayer = GetComponent<IRDSCarControllInput>();
		pneus = GetComponentsInChildren<IRDSWheel>();
		if(souPlayer.GetCarPilot())
		{
			aero.SetCoefficients(vetorInicial);
			souJogador = true;
		}
		else
		{
			// Both the choice here and VacuoOut use souJogador, so they always restore the same
			// normal set.
			aero.SetCoefficients(VetorIA[qualDif]);
		}
		
		foreach(IRDSWheel t in pneus)
		{
			t.SetWear(false);	
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void VacuoIn()
	{
		aero.SetCoefficients(vetorVacuo);
	}
	
	void VacuoOut()
	{
		if(souJogador)
		{
			aero.SetCoefficients(vetorInicial);
		}
		else
		{
			aero.SetCoefficients(VetorIA[qualDif]);
		}
		
	}
	
	/// <summary>
	/// Any non-empty list applies the drafting set, with each entry repeating the same call. An
	/// empty list changes nothing.
	/// </summary>
	void TargetInSight(System.Collections.Generic.List<Transform> t) 
	{
		foreach(Transform u in t)
		{
			VacuoIn();
		}
		
	}
	
	void TargetStillInSight(System.Collections.Generic.List<Transform> ts) 
	{
		foreach(Transform u in ts)
		{
			VacuoIn();
		}
		
	}
	
	/// <summary>
	/// Restores the normal set once for each non-null entry. A list holding only nulls leaves the
	/// drafting set in place.
	/// </summary>
	void TargetOutOfSight(System.Collections.Generic.List<Transform> t) 
	{
		foreach(Transform u in t)
		{
			if(u != null)
			{
				VacuoOut();		
			}
		}
	}
}
