/*
 * Spins the object at a constant rate, given in degrees per second for each axis.
 */
using UnityEngine;

public class RENVETECRotate : MonoBehaviour 
{		
	public Vector3 rotationSpeed = new Vector3(0, 1.0f, 0);
	
	private Vector3 currentRotation;
	
	void Start () 
	{
		currentRotation = transform.rotation.eulerAngles;
	}
    	
	void Update () 
	{
		// The total euler angles are accumulated and reapplied from identity each frame instead of
		// rotating step by step, so the rotation always equals the start angles plus elapsed time
		// multiplied by rotationSpeed.
		currentRotation += rotationSpeed * Time.deltaTime;
		
		transform.rotation = Quaternion.identity;
		transform.Rotate(currentRotation);
	}
}
