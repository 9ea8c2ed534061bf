/*
 * Applies LayerName and OrderNumber to every Renderer on this object at Start, and Change does the
 * same for a new layer name.
 */
using UnityEngine;

public class SortingLayerChange : MonoBehaviour
{
	public string LayerName;
	public int OrderNumber;

	// Use this for initialization
	void Start () {
		Change (LayerName);
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void Change(string name)
	{
		this.LayerName = name;

		Renderer[] renderers = this.GetComponents<Renderer>();
		foreach(Renderer value in renderers) {
			value.sortingLayerName = this.LayerName;
			// The ID is looked up from the name just set.
			value.sortingLayerID = SortingLayer.NameToID(value.sortingLayerName);
			value.GetComponent<Renderer>().sortingOrder = this.OrderNumber;
		}
	}
}
