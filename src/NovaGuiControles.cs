/*
 * Shows only the control-scheme object at the saved RSE_CA index, which must be within
 * tipoControle. Holds accelerator and brake values of 0 or 1, set by press and release handlers.
 */
using UnityEngine;

public class NovaGuiControles : MonoBehaviour 
{
	public GameObject[] tipoControle;
	public int controleAtual = 0;
	public float acel = 0f;
	public float brake = 0f;
	
	void Start()
	{
		controleAtual = PlayerPrefs.GetInt("RSE_CA");
		for(int i=0;i<tipoControle.Length;i++)
		{
			tipoControle[i].SetActive(false);
		}
		tipoControle[controleAtual].SetActive(true);
	}
	void Update () 
	{
		
	}
	
	public void SobeMarcha()
	{
		
	}
	
	public void DesceMarcha()
	{
		
	}
	
	public void AceleradorIn()
	{
		acel = 1f;
	}
	
	public void AceleradorOut()
	{
		acel = 0f;
	}
	
	public void FreioIn()
	{
		brake = 1f;
	}
	
	public void FreioOut()
	{
		brake = 0f;
	}
	
	public void MudaControleAtual(int qual)
	{
		
	}
}
