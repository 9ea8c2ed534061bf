/*
 * Handles the direction arrows around the room map. In Start each arrow hides itself when its move
 * fails the test. A click stores an escape direction during battle; otherwise it moves and reloads
 * the room scene. move_proc first tests the move with kari_flg true, which also points the
 * mini-map preview at the target. It is then called again with false to apply the move.
 */
using UnityEngine;

public class MoveMarkClick : MonoBehaviour {
	
	public int dir; // 0東 1西 2北 3南

	void OnMouseDown () {
		if (RoomSystem.moveing) return;
		// In room object type 1 with a non-zero SubType, a click only plays a sound.
		if (GameSystem.Tower.Now_Room().RoomObjectType == 1) {
			if (GameSystem.Tower.Now_Room ().SubType != 0) {
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
				return;
			}
		}
		bool flg = move_proc (true);
		if (flg) {
			if (RoomSystem.BattleMode) {
				//移動先の番号格納
				BattleSystem.EscapeSetParty(dir);
			} else {
				if (GameSystem.Tower.Now_Room().RoomObjectType == 1) {
					// SubType 0 there calls random_jump instead of moving to the neighbour.
					if (GameSystem.Tower.Now_Room().SubType == 0) {
						GameObject.Find("GameSystem").GetComponent<GameSystem>().random_jump();
					} else {
						move_proc (false);
					}
				} else {
					move_proc (false);
				}
				RoomSystem.RoomChangeFlg = true;
				RoomSystem.moveing = true;
				StaticData_Common.fade_sys.scene_change_on("room",false);
			}
		} else {
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
		}
	}
	/// <summary>
	/// Returns true only in test mode after a successful move. With kari_flg false the move is made
	/// but false is returned, which callers ignore.
	/// </summary>
	bool move_proc(bool kari_flg) {
		switch(dir) {
		case 0: if (GameSystem.Tower.move(GameSystem.Tower.Now_X + 1, GameSystem.Tower.Now_Y ,kari_flg) && kari_flg) { transform.FindChild("map_room_mini").GetComponent<map_room_move>().set (GameSystem.Tower.Now_X +1 ,GameSystem.Tower.Now_Y); return true;} break;
		case 1: if (GameSystem.Tower.move(GameSystem.Tower.Now_X - 1, GameSystem.Tower.Now_Y ,kari_flg) && kari_flg) { transform.FindChild("map_room_mini").GetComponent<map_room_move>().set (GameSystem.Tower.Now_X - 1,GameSystem.Tower.Now_Y); return true;} break;
		case 2: if (GameSystem.Tower.move(GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y -1 ,kari_flg) && kari_flg) { transform.FindChild("map_room_mini").GetComponent<map_room_move>().set (GameSystem.Tower.Now_X ,GameSystem.Tower.Now_Y -1); return true;} break;
		case 3: if (GameSystem.Tower.move(GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y +1  ,kari_flg) && kari_flg) { transform.FindChild("map_room_mini").GetComponent<map_room_move>().set (GameSystem.Tower.Now_X ,GameSystem.Tower.Now_Y+1); return true;} break;
		}
		return false;
	}
	void Start () {
		// Hides the arrow for good when its direction fails the test move.
		bool flg = move_proc(true);
		if (! flg) {
			gameObject.SetActive(false);
		}
	}
	
	void Update () {
		
	}
}
