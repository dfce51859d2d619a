/*
 * Rocks the object around its starting rotation, with a separate sine wave on each axis. It also
 * switches the main camera's transparency sorting to perspective.
 */
using UnityEngine;

public class RENVETECSinRot : MonoBehaviour 
{		
	public float amplitude = 2;
	public Vector3 rotationSpeed = new Vector3(0, 1.0f, 0);
	public Vector3 vector = Vector3.up;
	
	private Vector3 currentRotation;
	private Vector3 startRot;
	private Vector3 angle = Vector3.zero;
	
	void Start () 
	{		
		// This changes a global camera setting and requires a camera tagged MainCamera, since
		// Camera.main is used without a null check.
		Camera.main.transparencySortMode = TransparencySortMode.Perspective;
		startRot = transform.rotation.eulerAngles;
	}
    	
	void Update () 
	{
		// Each component of rotationSpeed advances that axis's phase in radians per second. Each
		// axis wraps back after passing 2π.
		angle += Time.deltaTime * rotationSpeed;
		
		if (angle.x > 2f * Mathf.PI)
			angle.x -= 2f * Mathf.PI;
		if (angle.y > 2f * Mathf.PI)
			angle.y -= 2f * Mathf.PI;
		if (angle.z > 2f * Mathf.PI)
			angle.z -= 2f * Mathf.PI;

		// Sine values are scaled by amplitude and treated as degrees, so the default amplitude of
		// 2 swings each moving axis ±2° around the start angles.
		Vector3 finalangle = startRot + new Vector3(Mathf.Sin(angle.x) * amplitude, Mathf.Sin(angle.y) * amplitude, Mathf.Sin(angle.z) * amplitude);

		transform.rotation = Quaternion.identity;
		transform.Rotate(finalangle);
	}
}
