/*
 * Draws one room cell of the map from the tower's room data. set first turns every overlay off,
 * stops at a cover sprite for hidden rooms, and then turns on the background, element icons and
 * the icon for the room's object type. Rooms whose object type is -1 get every part hidden by
 * all_hyde instead.
 */
using UnityEngine;

public class map_room_move : MonoBehaviour {

	//部屋座標
	public int x;
	public int y;

	/// <summary>
	/// All overlays start off, so a reused cell shows only what this room's data turns back on.
	/// </summary>
	public void set(int px,int py){
		x = px;
		y = py;

		transform.FindChild("boss").gameObject.SetActive (false);
		transform.FindChild("image_box").gameObject.SetActive (false);
		transform.FindChild("image_enemy0").gameObject.SetActive (false);
		transform.FindChild("image_enemy1").gameObject.SetActive (false);
		transform.FindChild("image_enemy2").gameObject.SetActive (false);
		transform.FindChild("image_safe").gameObject.SetActive (false);
		transform.FindChild("image_up").gameObject.SetActive (false);
		transform.FindChild ("image_el1").gameObject.SetActive (false);
		transform.FindChild ("image_el2").gameObject.SetActive (false);
		transform.FindChild("image_trap").gameObject.SetActive (false);

		// Debug mode skips the hidden check and always draws the room's contents. A hidden room
		// keeps its cover and returns before its background and icons are set.
		if (GameSystem.debug_mode) {
			transform.FindChild ("hyde_back").gameObject.SetActive (false);
		} else if (GameSystem.Tower.room [x, y].hydeflg) {
			//未踏破
			transform.FindChild ("hyde_back").gameObject.SetActive (true);
			return;
		} else {
			//踏破
			transform.FindChild ("hyde_back").gameObject.SetActive (false);
		}

		//背景
		GetComponent<SpriteRenderer> ().enabled = true;
		// RoomBack indexes RoomBack_Image directly.
		GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.RoomBack_Image [GameSystem.Tower.room [x,y].RoomBack];

		//属性
		transform.FindChild("image_el1").gameObject.SetActive (true);
		transform.FindChild ("image_el1").gameObject.GetComponent<SpriteRenderer> ().sprite 
		= StaticData_Resource.RoomElement_Image [GameSystem.Tower.room[x,y].RoomElement1];

		// A second element value of 4 hides the second element icon; any other value shows that
		// element's icon.
		if(GameSystem.Tower.room[x,y].RoomElement2==4){
			//なし
			transform.FindChild("image_el2").gameObject.SetActive (false);
		}else{
			//二重属性
			transform.FindChild("image_el2").gameObject.SetActive (true);
			transform.FindChild("image_el2").gameObject.GetComponent<SpriteRenderer>().sprite 
			= StaticData_Resource.RoomElement_Image [GameSystem.Tower.room[x,y].RoomElement2];
		}

		//ボス
		if(GameSystem.Tower.room[x,y].RoomObjectType == 7){
			// The boss marker for object type 7 is set before the switch, and type 7 then shares
			// type 0's box and enemy drawing.
			transform.FindChild ("boss").gameObject.SetActive (true);
		}

		// Type -1 hides the sprite and every child, including the bars and backselect that set
		// never touches elsewhere.
		switch(GameSystem.Tower.room[x,y].RoomObjectType){
		case -1:
			all_hyde (); //混乱用
			break;
		case 0:
		case 7:
			//箱
			if (GameSystem.Tower.room [x, y].BoxRank != -1) {
				// BoxRank -1 marks an opened box, so the icon stays off; case 2 below shows the
				// box without this check.
				transform.FindChild ("image_box").gameObject.SetActive (true);
				transform.FindChild ("image_box").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.BOX_Image [GameSystem.Tower.room [x, y].BoxRank];
			}

			//敵
			for (int i = 0; i < 3; i++) {
				// Enemy slots can be empty in any position, so each of the three is tested on its
				// own. A missing enemy image is loaded on first use before it is assigned.
				if (GameSystem.Tower.room [x,y].Enemy [i] != null) {
					transform.FindChild ("image_enemy" + i.ToString ()).gameObject.SetActive (true);
					if (StaticData_Resource.Enemy_Image [GameSystem.Tower.room [x, y].Enemy [i].BaseParam.Param.No.no] == null) {
						StaticData_Resource.LoadEnemyImage (GameSystem.Tower.room [x, y].Enemy [i].BaseParam.Param.No.no);
					}
					transform.FindChild ("image_enemy" + i.ToString ()).gameObject.GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Enemy_Image [GameSystem.Tower.room [x, y].Enemy [i].BaseParam.Param.No.no];
				}
			}
			//位置調整
			if (GameSystem.Tower.RoomEnemyNum (x, y) == 1) {
				// With one enemy, only the first icon is moved to the centre.
				transform.FindChild ("image_enemy0").localPosition = new Vector3 (0, 0, 0);
			}
			// With two enemies, slots 0 and 1 sit at -2 and +2. An occupied slot 2 takes whichever
			// side is left, so slots 1 and 2 end up at +2 and -2.
			if (GameSystem.Tower.RoomEnemyNum (x, y) == 2) {
				transform.FindChild ("image_enemy0").localPosition = new Vector3 (-2, 0, 0);
				transform.FindChild ("image_enemy1").localPosition = new Vector3 (2, 0, 0);
				if (GameSystem.Tower.room [x, y].Enemy [2] != null) {
					if (GameSystem.Tower.room [x, y].Enemy [0] == null) {
						transform.FindChild ("image_enemy2").localPosition = new Vector3 (-2, 0, 0);
					} else {
						transform.FindChild ("image_enemy2").localPosition = new Vector3 (2, 0, 0);
					}
				}
			}
			// With three enemies, each icon is scaled to 1.2 and they are spread to 0, -2.5 and
			// +2.5.
			if (GameSystem.Tower.RoomEnemyNum (x, y) == 3) {
				//全員を1.2倍
				transform.FindChild ("image_enemy0").transform.localScale = new Vector3 (1.2f, 1.2f, 1f);
				transform.FindChild ("image_enemy1").transform.localScale = new Vector3 (1.2f, 1.2f, 1f);
				transform.FindChild ("image_enemy2").transform.localScale = new Vector3 (1.2f, 1.2f, 1f);
				//ポジション
				transform.FindChild ("image_enemy0").localPosition = new Vector3 (0, 0, 0);
				transform.FindChild ("image_enemy1").localPosition = new Vector3 (-2.5f, 0, 0);
				transform.FindChild ("image_enemy2").localPosition = new Vector3 (2.5f, 0, 0);
			}

			break;
		case 3:
			transform.FindChild ("image_up").gameObject.SetActive (true);
			break;
		case 2:
			transform.FindChild ("image_box").gameObject.SetActive (true);
			transform.FindChild ("image_box").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.BOX_Image [GameSystem.Tower.room [x, y].BoxRank];
			break;
		case 4:
			transform.FindChild ("image_safe").gameObject.SetActive (true);
			break;
		case 1:
			//罠種類
			if (GameSystem.Tower.room [x, y].SubType == 0) {
				// Only trap subtype 0 gets the trap icon; other subtypes show nothing extra.
				transform.FindChild ("image_trap").gameObject.SetActive (true);
			}
			break;
		case 5:
			break;
		default:
			break;
		}

	}

	/// <summary>
	/// Unlike set, this also turns off the hide cover and the sprite renderer, which leaves the
	/// cell blank.
	/// </summary>
	private void all_hyde (){
		//混乱
		GetComponent<SpriteRenderer> ().enabled = false;
		transform.FindChild ("hyde_back").gameObject.SetActive (false);
		transform.FindChild ("bar_up").gameObject.SetActive (false);
		transform.FindChild ("bar_down").gameObject.SetActive (false);
		transform.FindChild ("bar_right").gameObject.SetActive (false);
		transform.FindChild ("bar_left").gameObject.SetActive (false);
		transform.FindChild ("boss").gameObject.SetActive (false);
		transform.FindChild ("image_box").gameObject.SetActive (false);
		transform.FindChild ("image_enemy0").gameObject.SetActive (false);
		transform.FindChild ("image_enemy1").gameObject.SetActive (false);
		transform.FindChild ("image_enemy2").gameObject.SetActive (false);
		transform.FindChild ("image_safe").gameObject.SetActive (false);
		transform.FindChild ("image_up").gameObject.SetActive (false);
		transform.FindChild("image_el1").gameObject.SetActive (false);
		transform.FindChild("image_el2").gameObject.SetActive (false);
		transform.FindChild ("image_trap").gameObject.SetActive (false);
		transform.FindChild ("backselect").gameObject.SetActive (false);
	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
