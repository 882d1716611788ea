using UnityEngine;
using UnityEngine.UI;

public class Nova_GUI : MonoBehaviour {
	private IRDSStatistics stat;
	private IRDSCarControllerAI driver;

	public Text tempoVolta;

	// Use this for initialization
	void Start () {
		// An IRDSStatistics must exist in the scene; Update uses stat unchecked.
		stat = FindObjectOfType(typeof(IRDSStatistics)) as IRDSStatistics;
	}
	
	// Update is called once per frame
	void Update () {
		// If more than one driver reports IsPlayer, the last one's lap time is shown.
		foreach (IRDSCarControllerAI aiInstance in stat.GetAllDrivers()) {
			if (aiInstance.IsPlayer) tempoVolta.text = aiInstance.GetCurrentLapTimeString();
		}
	}
}
