using UnityEngine;

public class PosicionaPonteiro : MonoBehaviour 
{
	[SerializeField]
	public GameObject cuboPonteiro;

	private void Start () 
	{
	
	}
	
	private void Update () 
	{
		
		//estes ponteiros estao como filho meu, feito na mao mesmo
		transform.position = cuboPonteiro.transform.position;
		// Copies the world pose of cuboPonteiro every frame, as it stands when this Update runs.
		transform.rotation = cuboPonteiro.transform.rotation;
	
	}
}
