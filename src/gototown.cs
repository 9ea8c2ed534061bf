/*
 * Handles a click on the exit: it plays a sound, asks yes or no, and on yes either advances a
 * floor or ends exploration and returns to town.
 */
using UnityEngine;

public class GotoTown : MonoBehaviour {

	public bool next_floor;

	void OnMouseDown() {
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
		string message = string.Empty;

		// 帰還用メッセージ表示
		if (next_floor) {
			// 次の階層へ向かうか
			message = GameSystem.jtext.get_common_msg(53,string.Empty,string.Empty);
			// In a non-zero tower type, from small_now_kaiso 4 on, the next-floor prompt uses the
			// return message 52 instead.
			if (GameSystem.Tower.tower_type != 0) {
				if (GameSystem.Tower.small_now_kaiso >= 4) {
					// 小規模探索終了時
					message = GameSystem.jtext.get_common_msg(52,string.Empty,string.Empty);
				}
			}
		} else  {
			// 帰りたいか
			message = GameSystem.jtext.get_common_msg(52,string.Empty,string.Empty);
		}
		StaticData_Common.Create_Popup_YesNo(message,string.Empty,back_town);
	}
	void back_town() {
		if (next_floor) {
			// 小規模探索／大規模探索
			if (GameSystem.Tower.tower_type != 0) {
				if (GameSystem.Tower.small_now_kaiso >= 4) {
					GameSystem.smalltower_clear_flg = true;
					GameSystem.tansaku_end(false);
					StaticData_Common.fade_sys.scene_change_on("Town",false);
				} else {
					GameSystem.Small_Tower_Next();
				}
			} else {
				// The record updates before NowFloor increments: NowFloor 5 with MaxFloor 4
				// becomes MaxFloor 5, NowFloor 6.
				if (GameSystem.guild.NowFloor > GameSystem.guild.MaxFloor) {
					GameSystem.guild.MaxFloor = GameSystem.guild.NowFloor;
					GameSystem.maxfloor_update_flg = true;
				}
				GameSystem.guild.NowFloor ++;

				GameSystem.tansaku_end(false);
				StaticData_Common.fade_sys.scene_change_on("Town",false);
			}

		} else {
			GameSystem.tansaku_end(false);
			StaticData_Common.fade_sys.scene_change_on("Town",false);
		}
	}
	void small_tower() {
		// 小規模探索中断
		StaticData_Common.fade_sys.scene_change_on("room",false);

	}
	void Start () {
	
	}
	void Update () {
	
	}
}
