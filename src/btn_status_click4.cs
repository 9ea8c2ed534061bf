using UnityEngine;

public class btn_status_click4 : MonoBehaviour {
    // Use this for initialization
    void Start () {
    }
    
    // Update is called once per frame
    void Update () {

    }

    private void OnMouseDown() {
        create_StatusPrint();
    }
    void create_StatusPrint() {
        // The member shown comes from the parent training frame, so this button must sit under a
        // CharaFrame_Training.
        MEMBERBOX_NO bno = transform.parent.GetComponent<CharaFrame_Training>().bno;
        StaticData_Common.create_StatusPrint(bno);
    }
}
