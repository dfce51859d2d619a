/*
 * At start, merges every child mesh into one mesh on this object's own MeshFilter and hides the
 * original objects, which reduces the number of separate meshes drawn.
 */
using UnityEngine;
using System.Collections.Generic;

public class RENVETECCombineMesh : MonoBehaviour 
{	
	void Start () 
	{
        // GetComponentsInChildren also returns this object's own MeshFilter, so this object is
        // included in the loop.
        MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
        List<CombineInstance> combine = new List<CombineInstance>();

        for (int i = 0; i < meshFilters.Length; i++)
        {
            if (meshFilters[i].sharedMesh)
            {
                CombineInstance ci = new CombineInstance();
                ci.mesh = meshFilters[i].sharedMesh;
                ci.transform = meshFilters[i].transform.localToWorldMatrix;
                combine.Add(ci);
            }

            // Every object found is deactivated, whether it had a mesh or not, and that includes
            // this object itself.
            meshFilters[i].gameObject.SetActive(false);
        }

        // A fresh Mesh is assigned so the combined result does not overwrite a shared mesh asset.
        // The source transforms are baked in with localToWorldMatrix.
        transform.GetComponent<MeshFilter>().mesh = new Mesh();
        transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine.ToArray());
        transform.localScale = Vector3.one;

        // The loop above deactivated this object, so it is switched back on here to show the
        // combined mesh.
        gameObject.SetActive(true);
	}
    	
	void Update () 
	{

	}		
}
