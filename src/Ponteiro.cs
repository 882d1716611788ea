using UnityEngine;

/// <summary>
/// Drives a rev-needle rotation from engine rpm, on player cars only.
/// </summary>
public class Ponteiro : MonoBehaviour 
{
	private IRDSCarControllInput 		carInputs;
	private IRDSDrivetrain				drivetrain;
	
	public GameObject 			ponteiro;
	public GameObject			cuboPonteiro;
	
	//posicao minima e maxima do ponteiro
	public float				posMin;
	public float				posMax;
	
	//0 = x, 1 = y, 2 = z
	public int					qual;

	private void Start ()
	{
		carInputs = GetComponent<IRDSCarControllInput>();
		drivetrain = GetComponent<IRDSDrivetrain>();
		
		//se for player, entao o player se configura
		if(carInputs.GetCarPilot())
		{	
		}
		else
		{
			cuboPonteiro.SetActive(false);
			ponteiro.SetActive(false);
			// AI cars hide the needle and disable this script, so Update never runs for them.
			enabled = false;
		}
	}//fim start

	//update que mexe no ponteiro
	private void Update()
	{
		//ajusta o ponteiro
		float percPonteiro = drivetrain.GetRPM() / 8200f;
			
		//calcula
		float novaPos = posMin + (posMax-posMin) * percPonteiro;
		
		//vai posicionando cada gameobject do ponteiro
		if(qual == 0)
			cuboPonteiro.transform.eulerAngles = new Vector3(novaPos, cuboPonteiro.transform.eulerAngles.y, cuboPonteiro.transform.eulerAngles.z);
		else if(qual == 1)
			cuboPonteiro.transform.eulerAngles = new Vector3(cuboPonteiro.transform.eulerAngles.x, novaPos, cuboPonteiro.transform.eulerAngles.z);
		else if(qual == 2)
			cuboPonteiro.transform.eulerAngles = new Vector3(cuboPonteiro.transform.eulerAngles.x, cuboPonteiro.transform.eulerAngles.y, novaPos);
		
	}//fim update
	
}//fim da classe Ponteiro
