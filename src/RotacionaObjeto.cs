/*
 * Spins this object each frame by eixoRot degrees per second per axis.
 */
using UnityEngine;

public class RotacionaObjeto : MonoBehaviour {
	public Vector3 eixoRot;
	void Start () {
	
	}

	void Update () {
		transform.Rotate(eixoRot.x*Time.deltaTime, eixoRot.y*Time.deltaTime, eixoRot.z*Time.deltaTime);
	}
}
