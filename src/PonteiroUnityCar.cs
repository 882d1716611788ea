/*
 * Turns a needle object to match engine RPM on the player's car. On any other car, Start hides the
 * needle and disables this component, so Update never runs for it.
 */
using UnityEngine;

public class PonteiroUnityCar : MonoBehaviour {

	private IRDSCarControllInput carInputs;
	private Drivetrain drivetrain;
	
	public GameObject ponteiro;
	public GameObject cuboPonteiro;
	public float posMin;
	public float posMax;
	public int qual = 0;

	void Start(){
		carInputs = GetComponent<IRDSCarControllInput>();
		drivetrain = GetComponent<Drivetrain>();
		if(carInputs.GetCarPilot()){

		}else{
			cuboPonteiro.SetActive(false);
			ponteiro.SetActive(false);
			this.enabled = false;
		}
	}
	
	void Update () {
		// Maps RPM linearly between posMin and posMax. For example, rpm 3000 of maxRPM 6000 gives
		// 0.5, and with posMin 0 and posMax 180 the angle is 90.
		float porCento = drivetrain.rpm / drivetrain.maxRPM;

		float posito = posMin + (posMax - posMin) * porCento;

		// qual picks the Euler axis to drive: 0 is x, 1 is y, 2 is z. Any other value leaves the
		// needle unchanged.
		if(qual == 0){
			cuboPonteiro.transform.eulerAngles = new Vector3(posito,cuboPonteiro.transform.eulerAngles.y,cuboPonteiro.transform.eulerAngles.z);
		} else if(qual == 1){
			cuboPonteiro.transform.eulerAngles = new Vector3(cuboPonteiro.transform.eulerAngles.x,posito,cuboPonteiro.transform.eulerAngles.z);
		} else if(qual == 2){
			
			cuboPonteiro.transform.eulerAngles = new Vector3(cuboPonteiro.transform.eulerAngles.x,cuboPonteiro.transform.eulerAngles.y,posito);
		}
	}
}
