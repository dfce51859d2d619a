/*
 * Gives each glassy object a slightly later render queue than the one before it, in the order
 * their Start methods run.
 */
using UnityEngine;

public class RENVETECGlassyRenderQueue : MonoBehaviour 
{	
	// RenderQueue index
	public static int currentIndex = 1;
	
	void Start () 
	{
		MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
		
		// The static counter is shared by all instances, so the first one adds 2 to its render
		// queue, the second adds 3, and so on.
		currentIndex += 1;
		// Accessing .material gives this renderer its own material copy, so the offset does not
		// affect other objects using the same material.
		meshRenderer.material.renderQueue += currentIndex;
	}
    	
	void Update () 
	{

	}		
}
