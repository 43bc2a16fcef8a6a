using UnityEngine;

/// <summary>
/// Sits on the gate's trigger. Entering it with the tractor tells GateAnimPlay to open the gate.
/// </summary>
public class GateTrigger : MonoBehaviour {
	public static bool Play;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "tractor")
		{
			Play = true;
		}
	}
}
