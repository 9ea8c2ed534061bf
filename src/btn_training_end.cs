/*
 * Ends a training view: plays sound 13 if the selected member's training has a kyoka_num above
 * zero, else sound 1, then builds the training-result popup and closes the parent panel.
 */
using UnityEngine;

public class btn_training_end : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    private void OnMouseDown() {
        if (GameSystem.guild.Member_Box[TrainingSystem.no.no].training.kyoka_num > 0) {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
        } else {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
        }
        Create_Popup_training_result();

        Destroy(transform.parent.gameObject);
    }


    void Create_Popup_training_result() {
        
        Quaternion q = new Quaternion(0, 0, 0, 0);
        GameObject prefabObjc = (GameObject)Resources.Load("Infinity/prefab/PopUpTraining_result");
        GameObject popobjc = (GameObject)Instantiate(prefabObjc, new Vector3(0, 0, -3), q);
        popobjc.GetComponent<Popup_training_result>().set();
    }
}
