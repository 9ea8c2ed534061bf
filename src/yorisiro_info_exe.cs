/*
 * Toggles the info and batsumark children together on each click. info_print_flg records whether
 * both are shown, and Start shows both and sets it to true.
 */
using UnityEngine;

public class yorisiro_info_exe : MonoBehaviour {

    public bool info_print_flg = false;

	// Use this for initialization
	void Start () {
        info_print_flg = true;
        transform.FindChild("info").gameObject.SetActive(true);
        transform.FindChild("batsumark").gameObject.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        change();
    }

    void change()
    {
        if (info_print_flg)
        {
            transform.FindChild("info").gameObject.SetActive(false);
            transform.FindChild("batsumark").gameObject.SetActive(false);
            info_print_flg = false;
        }
        else
        {
            transform.FindChild("info").gameObject.SetActive(true);
            transform.FindChild("batsumark").gameObject.SetActive(true);
            info_print_flg = true;
        }
    }
}
