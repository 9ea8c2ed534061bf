/*
 * Builds the full minimap. It creates one map_room object per tower cell, centres the main camera
 * on the current room, and sets the scroll limits from the corner cells. Once per run, tracked by
 * GameSystem.perfect_msg_flg, it shows a completion popup when no hidden room remains that has an
 * object type other than -1.
 */
using UnityEngine;

public class MapSystem : MonoBehaviour {

	//迷宮探索ルート
	public GameObject[ , ] MiniRoom ;

	//スクロール速度変更
	public void mapspeed_change(float spd){
		transform.FindChild("scroll").GetComponent<scroll>().Scroll_Speed = spd;
	}

	// Use this for initialization
	void Start () {
		/***************************************/
		//ミニマップ情報取得
		MiniRoom = new GameObject[GameSystem.Tower.X_NUM, GameSystem.Tower.Y_NUM];

		// Every cell from 0 to X_NUM-1 and from 0 to Y_NUM-1 gets an object, so the corner lookups
		// below always find one.
		for (int i = 0; i < GameSystem.Tower.X_NUM; i++) {
			for (int j = 0; j < GameSystem.Tower.Y_NUM; j++) {
				create_MiniRoom (i, j);
			} 
		}

		//初期位置
		GameObject.Find("MainCamera").transform.position = new Vector3(MiniRoom[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y].transform.position.x,
			MiniRoom[GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y].transform.position.y,-10);

		//カメラ
		transform.FindChild("scroll").gameObject.GetComponent<scroll>().X_MOVE_MAX 
		= MiniRoom[GameSystem.Tower.X_NUM-1,0].transform.position.x;
		// Rows are laid out with a negative y step, so row 0 is the highest. That makes the cell
		// at the last column of row 0 the maximum for both x and y, and the last row the minimum
		// for y.
		transform.FindChild("scroll").gameObject.GetComponent<scroll>().Y_MOVE_MAX 
		= MiniRoom[GameSystem.Tower.X_NUM-1,0].transform.position.y;
		transform.FindChild("scroll").gameObject.GetComponent<scroll>().Y_MOVE_MIN 
		= MiniRoom[GameSystem.Tower.X_NUM-1,GameSystem.Tower.Y_NUM-1].transform.position.y;

		//未踏破の部屋が残っていなければメッセージ
		if (!GameSystem.perfect_msg_flg) {
			// The break leaves only the inner loop, but once para is false it never becomes true
			// again, so the result is still correct.
			bool para = true;
			for(int i=0;i<GameSystem.Tower.X_NUM;i++){
				for(int j=0;j<GameSystem.Tower.Y_NUM;j++){
					if(GameSystem.Tower.room [i, j].hydeflg && GameSystem.Tower.room [i, j].RoomObjectType != -1){
						para = false;
						break;
					}
				}
			}

			// The flag stops the popup and sound from repeating on later map openings.
			if (para) {
				//コンプ
				StaticData_Common.create_popup_info (GameSystem.jtext.get_common_msg(39,GameSystem.guild.NowFloor.ToString(),string.Empty), string.Empty, string.Empty, string.Empty, string.Empty);
				GameSystem.perfect_msg_flg = true;
				//音
				GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (13);
			}
		}
	}


	// Update is called once per frame
	void Update () {
	
	}

	//MiniRoom作成
	public void create_MiniRoom(int x,int y){
		// Cell (2,4) lands at world position (6,-10), because the columns step by 3 and the rows
		// by -2.5.
		float x_size=3;
		float y_size=-2.5f;
		//ポジション
		Vector3 pos = new Vector3 (x * x_size, y * y_size, 0);
		Quaternion qua = new Quaternion (0, 0, 0, 0);
		GameObject obj = (GameObject)Resources.Load ("Infinity/prefab/Room/map_room");
		MiniRoom[x,y] = Instantiate (obj, pos, qua)as GameObject;
		MiniRoom[x,y].GetComponent<map_room>().set(x,y);

	}
}
