/*
 * Handles a click that opens the reset popup for the member selected by TrainingSystem.no. It only
 * proceeds when that member's Kyoka_Num is at least 100 and each of the four KyokaStone counts is
 * at least 50; otherwise it plays sound 0 and stops.
 */
using UnityEngine;


public class btn_kyoka_reset : MonoBehaviour {
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }

    private void OnMouseDown() {
        if ( GameSystem.guild.Member_Box[(int)TrainingSystem.no].Member.BaseParam.Kyoka_Num < 100) {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
            return;
        }

        if ((GameSystem.guild.KyokaStone[0] < 50) || (GameSystem.guild.KyokaStone[1] < 50)
            || (GameSystem.guild.KyokaStone[2] < 50) || (GameSystem.guild.KyokaStone[3] < 50)) {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
            return;
        }
        Create_Popup_Kyokareset();

        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);

        // Destroying the parent closes the panel that holds this button, while the popup made
        // above stays as its own root object.
        Destroy(transform.parent.gameObject);
    }


    void Create_Popup_Kyokareset() {
        Quaternion q = new Quaternion(0, 0, 0, 0);
        GameObject prefabObjc = (GameObject)Resources.Load("Infinity/prefab/PopUp_KyokaReset");
        GameObject popobjc = (GameObject)Instantiate(prefabObjc, new Vector3(0, 0, -3), q);
        popobjc.GetComponent<KyokaReset_Popup>().set();
    }
}
