/*
 * Moves the object forward along its local z at velocidade units per second. Once its world z
 * drops below −30, it snaps back to inicial's position and rotation.
 */
using UnityEngine;

public class zMove_Carros_Menu : MonoBehaviour {
		
		public float velocidade = 50;
		public GameObject inicial;
	
		// Use this for initialization
		void Start () {
	
		}
		
		void Update () {
			transform.Translate (0, 0, velocidade * Time.deltaTime);
			
			if(transform.position.z < -30)
			{
				transform.position = inicial.transform.position;
				transform.rotation = inicial.transform.rotation;
			}
		}
	}
