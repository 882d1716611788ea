/*
 * Turns a steering-wheel graphic around its local z axis to follow the meuSteer value of the
 * MobileControlDorvenix on the root object.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolanteIndy : MonoBehaviour {

	public MobileControlDorvenix volante;
	public float posMin = 140.0f;
	public float posMax = 220.0f;

	// Use this for initialization
	void Start () {
		volante = transform.parent.root.GetComponent<MobileControlDorvenix>();
		// Start overrides the field defaults and any inspector values with 160 and 200.
		posMin = 160.0f;
		posMax = 200.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(volante){
			// Maps meuSteer from -1..1 onto 0..1. So -1 gives 160, 0 gives 180 and 1 gives 200
			// degrees.
			float porCento = (volante.meuSteer + 1.0f) / 2.0f;

			float posito = posMin + (posMax - posMin) * porCento;

			transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y,posito);
		}
	}
}
