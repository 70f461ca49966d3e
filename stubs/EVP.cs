// Stand-in for EVP, the vehicle physics package: the vehicle takes its inputs and has no physics;
// its speed is set by the host. The follow camera is a plain component.
using UnityEngine;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float speed;
		public float steerInput;
		public float throttleInput;
		public float brakeInput;
		public float handbrakeInput;

		public void ResetVehicle() { speed = 0; }
	}

	public class VehicleCameraController : MonoBehaviour
	{
		public float distance;
		public float height;
	}
}
