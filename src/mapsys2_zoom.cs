using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds a zoom flag. Its click handler is empty, so clicking this object does nothing here.
/// </summary>
public class mapsys2_zoom : MonoBehaviour {

    public bool zoom;

    void OnMouseDown () {

    }

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
}
