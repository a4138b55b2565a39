using UnityEngine;

/// <summary>
/// MonoBehaviour to enable setting the render queue index of a GameObject's attached renderer.
/// </summary>
[AddComponentMenu("Effects/SetRenderQueue")]
[RequireComponent(typeof(Renderer))]
public class SetRenderQueue : MonoBehaviour
{
	/// <summary>
	/// Render queues applied to the shared materials by index.
	/// </summary>
	public int[] queues;
	
	
	/// <summary>
	/// Gets or sets the queue.
	/// </summary>
	/// <value>The queue.</value>  
	/// <remarks>
	/// This can be used to dynamically change the Renderer component's render queue if needed.
	/// </remarks>
	public int queue = 1;
	
	protected void Start ()
	{		
		// Does nothing without a renderer, a shared material or a queues array.
		if (!GetComponent<Renderer>() || !GetComponent<Renderer>().sharedMaterial || queues == null)
		{
			return;
		}

		// The first shared material gets queue first, then queues[0] overrides it when present.
		GetComponent<Renderer>().sharedMaterial.renderQueue = queue;
		// Stops at the shorter of the two arrays.
		for (int i = 0; i < queues.Length && i < GetComponent<Renderer>().sharedMaterials.Length; i++)
		{
			GetComponent<Renderer>().sharedMaterials[i].renderQueue = queues[i];
		}
	}
}
