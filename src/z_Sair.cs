using UnityEngine;

public class z_Sair : MonoBehaviour 
{
	private IRDSLevelLoadVariables level;
	// Use this for initialization
	void Start () 
	{
		// Finds the level settings once; this is null if none exists.
		level = UnityEngine.Object.FindObjectOfType<IRDSLevelLoadVariables>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
