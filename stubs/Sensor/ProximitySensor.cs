// Stand-in for the proximity sensor asset of the car prefab: each frame it looks for the other cars
// (objects with a Rigidbody) within its range and sends TargetInSight, TargetStillInSight and
// TargetOutOfSight, each with a List<Transform>, to its own GameObject (CarLeftRight, Vacuo).
using System.Collections.Generic;
using UnityEngine;

public class ProximitySensor : MonoBehaviour
{
	public float alcance = 5f;
	readonly List<Transform> vistos = new List<Transform>();

	void Update()
	{
		List<Transform> agora = new List<Transform>();
		foreach (Rigidbody corpo in Engine.Componentes<Rigidbody>())
		{
			Transform t = corpo.transform;
			if (t == transform.root) continue;
			Vector3 d = t.position - transform.position;
			if (d.x * d.x + d.y * d.y + d.z * d.z <= alcance * alcance) agora.Add(t);
		}
		List<Transform> novos = agora.FindAll(t => !vistos.Contains(t));
		List<Transform> ficaram = agora.FindAll(t => vistos.Contains(t));
		List<Transform> sairam = vistos.FindAll(t => !agora.Contains(t));
		vistos.Clear();
		vistos.AddRange(agora);
		if (novos.Count > 0) gameObject.SendMessage("TargetInSight", novos);
		if (ficaram.Count > 0) gameObject.SendMessage("TargetStillInSight", ficaram);
		if (sairam.Count > 0) gameObject.SendMessage("TargetOutOfSight", sairam);
	}

}
