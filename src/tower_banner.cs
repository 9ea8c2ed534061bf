/*
 * Banner whose type picks a small tower; it hides itself unless guild.MaxFloor reaches 45, 80 or
 * 120 for types 1 to 3.
 */
using UnityEngine;

public class tower_banner : MonoBehaviour {
    public int type = 0;
	// Use this for initialization
	void Start () {
        // Debug mode skips the checks, so the banner stays visible.
        if (GameSystem.debug_mode) { return; }
        // Any type other than 1 to 3 has no threshold and is never hidden.
        switch (type) {
            case 1:
                    if(GameSystem.guild.MaxFloor < 45){
                        this.gameObject.SetActive(false);
                    }
                break;

            case 2:
                if (GameSystem.guild.MaxFloor < 80) {
                    this.gameObject.SetActive(false);
                }
                break;

            case 3:
                if (GameSystem.guild.MaxFloor < 120) {
                    this.gameObject.SetActive(false);
                }
                break;
        }
    }

	// Update is called once per frame
	void Update () {

    }

    private void OnMouseDown() {
        bool nn = false;
        for (int a = 0; a < 4; a++) {
            // A slot whose no is -1 is empty; if all four are empty, sound 0 plays and no tower
            // starts.
            if (GameSystem.guild.PartyMember[a].no != -1) {
                nn = true;
                break;
            }
        }
        if(nn == false) {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
            return;
        }
        GameSystem.Small_Tower_Start(type);
        StaticData_Common.fade_sys.scene_change_on("room", false);
    }
}
