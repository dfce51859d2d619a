/*
 * Moves the object back and forth along a direction, following a sine wave around its starting
 * position.
 */
using UnityEngine;

public class RENVETECSinPos : MonoBehaviour 
{	
	public float amplitude = 2;
	public float speed = 1;
	
	public Vector3 vector = Vector3.up;
	
	private Vector3 startPos;
	
	private float angle;
	
	void Start () 
	{
		startPos = transform.position;
	}
    	
	void Update () 
	{
		// The angle is in radians and speed is radians per second. A speed of 1 gives one full
		// cycle about every 6.28 seconds.
		angle += Time.deltaTime * speed;
		
		if (angle > 2f * Mathf.PI)
			angle -= 2f * Mathf.PI;
		
		// The offset ranges from -amplitude to +amplitude along vector. With the defaults, the
		// object moves up to 2 units above and below its start.
		transform.position = startPos + vector * Mathf.Sin(angle) * amplitude;
	}		
}
