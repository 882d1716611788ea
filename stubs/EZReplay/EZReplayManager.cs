// Stand-in for the EZ Replay Manager package: the replay manager that StartRecordReplay tells to
// "record". Nothing is rendered here, so it only keeps whether it records and since when.
using UnityEngine;

public class EZReplayManager : MonoBehaviour
{
	public bool gravando;
	public float inicioGravacao;

	void record()
	{
		gravando = true;
		inicioGravacao = Time.time;
		Debug.Log("EZReplay: recording");
	}
}
