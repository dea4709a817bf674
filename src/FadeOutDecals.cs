/*
 * Fades the decal's material alpha once it has lived markDuration seconds, and destroys the
 * decal's parent object as soon as the linked hitMesh renderer is disabled.
 */
using UnityEngine;

public class FadeOutDecals : MonoBehaviour
{
	private float startTime;
	[HideInInspector]
	public MeshRenderer hitMesh;
	
	public int markDuration = 10;
	
	void Start()
	{
		startTime = Time.time;
	}
	
	void Update()
	{
		if(startTime + markDuration < Time.time) 
		{
			Color color = GetComponent<Renderer>().material.color;
			// Alpha falls by one per second, so from 1 it reaches 0 about one second after
			// markDuration has passed.
			color.a -= 1f * Time.deltaTime; 
			GetComponent<Renderer>().material.color = color;
		}
		
		if(hitMesh)
		{
			if(hitMesh.enabled == false)
			{
				Destroy(transform.parent.gameObject);
			}
		}
	}
}
