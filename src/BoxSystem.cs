/*
 * Runs the treasure box in the current room. init reads the room's box rank and rolls the box's
 * Type, mimic_judge can turn the room into a mimic room before any key is used, and BoxOpen rolls
 * the reward tier, with each roll using a higher chance than the one before. get_box then awards
 * an item or a character according to Type and sets the room's BoxRank to -1. init must run before
 * BoxOpen, because get_box reads Type.
 */
using UnityEngine;

public class BoxSystem : MonoBehaviour {

	public int Rank;
	public int Type;

	public void init(){
		Rank = GameSystem.Tower.Now_Room ().BoxRank;
		transform.FindChild ("keyArea/box").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.BOX_Image [Rank];
	
		//ミミック判定
		int ritsu = 57;
		// The chance starts at 57, but for players with five or fewer recorded box openings it is
		// Box*8, so 0 openings gives 0 and 5 gives 40; a true roll makes Type 0 (item reward),
		// otherwise Type 1 (character reward).
		if (GameSystem.guild.Records.Box <= 5) {
			ritsu = GameSystem.guild.Records.Box*8;
		}
		if (StaticData_Common.randjudge_100 (ritsu)) {
			Type = 0;
		} else {
			Type = 1;
		}

		//自動進行オフ
		if (RoomSystem.RoomChangeFlg) {
			// Only when the room was just entered through a room change does this call AutoOn and
			// log common message 0.
			RoomSystem.AutoOn ();
			RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_common_msg (0, string.Empty, string.Empty), 0);
		}
	}

	//鍵別ミミック判定 成功ならtrue
	public bool mimic_judge(int keytype){
		// The chance depends on the key: type 0 gives 12, 1 gives 7, 2 gives 2 and 3 gives 0; any
		// other value keeps 0. A true roll makes the room type 0, places a mimic at the current
		// coordinates and reloads the "room" scene, and KeyClick then returns before any key is
		// spent.
		int ritsu = 0;
		switch(keytype){
		case 0:
			ritsu = 12;
			break;
		case 1:
			ritsu = 7;
			break;
		case 2:
			ritsu = 2;
			break;
		case 3:
			ritsu = 0;
			break;

		}
		if(StaticData_Common.randjudge_100(ritsu)){
			RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_common_msg (31, string.Empty, string.Empty), 0);
			GameSystem.Tower.Update_NowRoomType (0);
			GameSystem.Tower.MimicSet(GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y);
			RoomSystem.RoomChangeFlg = true;
			StaticData_Common.fade_sys.scene_change_on ("room", false);
			return true;
		}
		return false;
	}

	//宝箱 確率計算
	public void BoxOpen(){
		//獲得1
		//レア度に応じて上下 下》1%*ランク 上》2%*ランク
		int ritsu = Rank;
		// The first tier's chance is Rank clamped to 1..6, so Rank 0 gives 1 and Rank 9 gives 6;
		// it awards rarity 4, or 3 when TaikenBanFLG is set.
		if (ritsu <= 0) {
			ritsu = 1;
		} else if (ritsu >= 7) {
			ritsu = 6;
		}

		if (StaticData_Common.randjudge_100 (ritsu)) {
			//4・封印術書
			if (GameSystem.TaikenBanFLG) {
				get_box (3);
			} else {
				get_box (4);
			}
			gameObject.SetActive (false);
			RoomSystem.MoveOn ();
			return;
		}

		//獲得2
		//レア度に応じて上下 下》2%*ランク 上》3%*ランク
		ritsu = Rank*2;
		// The second tier uses Rank*2, capped at 12 and floored at 2, so Rank 3 gives 6. Each tier
		// that succeeds hides the box and calls MoveOn before returning, which stops the later
		// rolls.
		if (ritsu <= 0) {
			ritsu = 2;
		} else if (ritsu >= 12) {
			ritsu = 12;
		}

		if (StaticData_Common.randjudge_100 (ritsu)) {
			//3・憑依箱
			get_box (3);
			gameObject.SetActive (false);
			RoomSystem.MoveOn ();
			return;
		}

		//獲得3
		//25パーお札
		if (StaticData_Common.randjudge_100 (25)) {
			//2・封印札
			get_box (2);
			gameObject.SetActive (false);
			RoomSystem.MoveOn ();
			return;
		}

		//1・収穫の箱
		get_box (1);
		// This is the fallback when all three rolls fail, so every open ends in exactly one
		// get_box call.
		gameObject.SetActive (false);
		RoomSystem.MoveOn ();
	}

	//宝箱 失敗
	public void BoxOpenFailed(int ritsu){
		// ritsu is the opening chance KeyClick computed. Message 3 is always logged, then one more
		// message picked by band: below 5 logs 4, below 15 logs 5, below 50 logs 6, and anything
		// else logs 7.
		RoomSystem.AutoOn ();
		RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_common_msg (3, string.Empty, string.Empty), 1);
		//0-4
		if (ritsu < 5) {
			RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_common_msg (4, string.Empty, string.Empty), 1);
		}
		//5-14
		else if (ritsu < 15) {
			RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_common_msg (5, string.Empty, string.Empty), 1);
		}
		//15-49
		else if (ritsu < 50) {
			RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_common_msg (6, string.Empty, string.Empty), 1);
		} 
		//50-
		else {
			RoomSystem.log_tbl.LogSet (GameSystem.jtext.get_common_msg (7, string.Empty, string.Empty), 1);
		}
	}

	/*------------------------------------------------*/
	//Box獲得
	private void get_box(int rare){
		//ボックスタイプをboxオープンにする
		GameSystem.Tower.Update_NowRoomType(6);
		// For Type 0 the drawn number indexes SkillTable and the popup uses MemberBaseTable[0];
		// otherwise it indexes MemberBaseTable. Setting BoxRank to -1 at the end is what
		// map_room_move checks to stop drawing the box.
		int num = -1;
		//Type 0: アイテム 1: 憑依体
		if (Type == 0) {
			//アイテム抽選
			num = GameSystem.get_item (rare);
			string s = GameSystem.jtext.get_common_msg (1, TableData.SkillTable [num].name, string.Empty);
			StaticData_Common.CharaFrame_PopUp_Create (false, TableData.MemberBaseTable [0], num, s);
		} else {
			//憑依抽選
			num = GameSystem.get_chara (rare);
			string s = GameSystem.jtext.get_common_msg (2, TableData.MemberBaseTable [num].Param.Name, string.Empty);
			StaticData_Common.CharaFrame_PopUp_Create (true, TableData.MemberBaseTable [num], -1, s);
		}

		//ランク　-1してドア機能停止
		GameSystem.Tower.room [GameSystem.Tower.Now_X, GameSystem.Tower.Now_Y].BoxRank = -1;
	}



	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
}
