/*
 * Sizes the vehicle camera to its vehicle: Awake can measure the vehicle's combined renderer
 * bounds, and Start passes distance and height to the first EVP.VehicleCameraController found.
 */
using UnityEngine;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/Camera/Camera Config")]
public class RCC_CameraConfig : MonoBehaviour {

	public bool automatic = true;
	public float distance = 10f;
	public float height = 5f;

	private Bounds combinedBounds;

	void Awake(){
	
		if (automatic) {

			// Rotation is zeroed while measuring so the bounds follow the vehicle's own axes, then
			// restored.
			Quaternion rot = transform.rotation;
			transform.rotation = Quaternion.identity;
			
			combinedBounds = transform.GetComponentInChildren<Renderer> ().bounds;
			
			Renderer[] renderers = transform.GetComponentsInChildren<Renderer> ();
			
			foreach (Renderer render in renderers) {
			
				if (render != transform.GetComponent<Renderer> () && render.GetComponent <ParticleSystem>() == null)
					combinedBounds.Encapsulate (render.bounds);
					
			}

			transform.rotation = rot;
			
			// Example: a bounds depth of 4 gives distance 4.4 and height 1.4.
			distance = combinedBounds.size.z * 1.1f;
			height = combinedBounds.size.z * .35f;

		}

	}

	void Start (){

		SetCameraSettings ();

	}

	public void SetCameraSettings (){
        var cam = GameObject.FindObjectOfType<EVP.VehicleCameraController>();
        if (cam == null)
			return;

		cam.distance = distance;
		cam.height = height;
	}

}
