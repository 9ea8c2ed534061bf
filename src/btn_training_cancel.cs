using UnityEngine;

public class btn_training_cancel : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    private void OnMouseDown() {

        // The list is refreshed after cancelling so the page shows the member's new state.
        GameSystem.guild.training_cancel(TrainingSystem.no);
        GameSystem.ListObj.GetComponent<List>().page_update();
        StaticData_Common.create_popup_info("training_start","","","","");
        // Destroys the parent window, closing it once the cancel is done.
        Destroy(transform.parent.gameObject);
    }
}
