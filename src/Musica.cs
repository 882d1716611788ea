using UnityEngine;

public class Musica : MonoBehaviour 
{

	private void Awake() 
	{
		// Keeps this object alive across LoadLevel calls.
		DontDestroyOnLoad(transform.gameObject);
	}
	// Use this for initialization
	private void Start () 
	{
	
	}
	
	// Update is called once per frame
	private void Update () 
	{
	}
}
