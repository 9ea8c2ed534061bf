using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The click handler is empty, so clicking this button does nothing here.
/// </summary>
public class popup_shosai_btn : MonoBehaviour {

    void OnMouseDown () {

    }

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
}
