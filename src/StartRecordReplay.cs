using UnityEngine;

public class StartRecordReplay : MonoBehaviour {

	public GameObject replayObject;
	public GUIText textCount;
	public bool status;

	// Use this for initialization
	void Start () {
		replayObject = GameObject.Find("EZReplayManager");
		textCount = GameObject.Find("InitialCounting").GetComponent<GUIText>();
	}
	
	// Update is called once per frame
	void Update () {
		// status latches so record is sent once, although the text stays "3" for many frames.
		if(textCount.text == "3" && !status){
			replayObject.SendMessage("record");
			status = true;
		}
	}
}
