// Stand-in for the Oculus Rift SDK's camera rig, a device that can't be had here.
using UnityEngine;

public class OVRCameraController : MonoBehaviour {
	public float VerticalFOV;
}

public class OVRGUI {}
