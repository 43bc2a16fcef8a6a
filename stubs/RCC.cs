// Stand-ins for the vehicle physics asset's camera and car controller, which can't be had: just
// the fields the scripts set and read. No vehicle physics runs; speed is what it would report,
// and the program that does the engine's part sets it.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
	public float height, distance, heightOffset;
}

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steeringWheelControl, useAccelerometerForSteer;
	public float speed;
}
