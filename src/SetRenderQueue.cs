/*
 * On Start, writes queue to the first shared material, then queues[i] to shared material i up to
 * the shorter array, so a non-empty queues overrides queue; changes reach every renderer sharing
 * these materials.
 */
using UnityEngine;
// Sets a custom materials renderqueue
[AddComponentMenu("Effects/SetRenderQueue")]
[RequireComponent(typeof(Renderer))]
public class SetRenderQueue : MonoBehaviour {
	
	// Custom render queue to set
	public int queue = 1;
	public int[] queues;
	
	protected void Start () {
		if(GetComponent<Renderer>() != null && GetComponent<Renderer>().sharedMaterial != null && queues != null){
			GetComponent<Renderer>().sharedMaterial.renderQueue = queue;
			for(int i = 0; i < queues.Length && i < GetComponent<Renderer>().sharedMaterials.Length; i++)
				GetComponent<Renderer>().sharedMaterials[i].renderQueue = queues[i];
		}
	}
	
}
