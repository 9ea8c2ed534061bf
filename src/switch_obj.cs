using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A clickable switch that hands its index to the switchs component on its parent.
/// </summary>
public class switch_obj : MonoBehaviour {

    public int no;

    void OnMouseDown ()
    {
        // The parent must carry a switchs component; no is passed to it unchanged.
        transform.parent.GetComponent<switchs>().switch_on(no);
    }

    // Use this for initialization
    void Start () {
    }
	
    // Update is called once per frame
    void Update () {

    }
}
