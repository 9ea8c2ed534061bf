using UnityEngine;

/// <summary>
/// Stairs object. Clicks do nothing and active_flg starts false.
/// </summary>
public class Up_Stairs : MonoBehaviour {

    public bool active_flg;

	void OnMouseDown()
	{
        return;
	}

	// Use this for initialization
	void Start () 
	{
        active_flg = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
