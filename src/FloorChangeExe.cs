/*
 * Confirms the floor picked in FloorChangeSystem. Choosing the current floor only plays refusal
 * sound 0. Otherwise the guild's NowFloor is set, floor_changed is raised and the scene fades to
 * Town.
 */
using UnityEngine;

public class FloorChangeExe : MonoBehaviour {

	void OnMouseDown () {

		if(GameObject.Find("FloorChangeSystem").GetComponent<FloorChangeSystem>().target_floor == GameSystem.guild.NowFloor){
			//選択階数が現在の階層と一緒。なにもしない
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return;
		}
		GameSystem.floor_changed = true;
		GameSystem.guild.NowFloor = GameObject.Find("FloorChangeSystem").GetComponent<FloorChangeSystem>().target_floor;
		StaticData_Common.fade_sys.scene_change_on("Town",false);
	}

	void Start () {
	
	}
	void Update () {
	
	}
}
