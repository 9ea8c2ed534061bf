using UnityEngine;

/// <summary>
/// Opens the status pop-up for the card this button sits on; the parent must carry
/// CharaFrame_Ticket.
/// </summary>
public class btn_status_click3 : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        create_StatusPrint();
    }

    private void create_StatusPrint()
    {

        MEMBERBOX_NO bno = transform.parent.GetComponent<CharaFrame_Ticket>().bno;
        StaticData_Common.create_StatusPrint(bno);

    }
}
