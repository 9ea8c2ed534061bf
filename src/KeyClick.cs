/*
 * Handles a click on one key type. If the key count allows it, a mimic roll comes first, then the
 * key is spent and an opening chance is computed from box rank, total dexterity and the key's
 * multiplier; the result goes to BoxSystem's BoxOpen or BoxOpenFailed.
 */
using UnityEngine;

public class KeyClick : MonoBehaviour {

	public int key_type;

	void OnMouseDown(){
		if (RoomSystem.AutoMode) {
			return;
		}
		//0本なら何もしない
		if (GameSystem.guild.Key [key_type] <= 0) {
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (0);
			return;
		} else {
			//ミミック
			if (GameObject.Find ("RoomSystem/BoxSystem").GetComponent<BoxSystem> ().mimic_judge (key_type)) {
				return;
			}
		}

		float rank = GameObject.Find ("RoomSystem/BoxSystem").GetComponent<BoxSystem> ().Rank;

		//処理
		if(rank<=1){
			// Box rank 0 or -1 is raised to 1, so the 1/rank factor never divides by zero or goes
			// negative.
			rank = 1;
		}
		float i = GameSystem.Tower.get_allDex ();
		float moneycut = 0;

		//鍵使用
		keyuse (key_type);

		// The key is spent before the chance is computed, so a failed open still uses it up.
		switch (key_type) {
		case 0:
			moneycut = 0.8f;
			break;
		case 1:
			moneycut = 1.2f;
			break;
		case 2:
			moneycut = 2f;
			break;
		case 3:
			moneycut = 999f;
			break;
		default:
			break;
		}

		//基礎開錠数値
		float num = (1f/rank)*i*(moneycut/2f);

		// For example, rank 2, dexterity 100 and key 1 (1.2) give 0.5*100*0.6 = 30. Each filled
		// party slot whose ability is 27 then adds 20.
		for(int j=0;j<4;j++){
			GameObject tempobj;
			if (RoomSystem.CharaFrame [j] != null) {
				tempobj = RoomSystem.CharaFrame [j];
			} else {
				continue;
			}
			//開錠スピードアップ判定
			if (tempobj.GetComponent<Unit> ().get_BattleParam ().Ability == 27) {
				num += 20;
			}
		}

		//判定
		if (StaticData_Common.randjudge_100 ((int)num)) {
			//オープン
			GameSystem.guild.Records.Box++;
			// The chance is truncated to int here. A success raises Records.Box, which
			// BoxSystem.init reads when it rolls the next box's Type.
			Userdata.Save_Record ();
			GameObject.Find ("RoomSystem/BoxSystem").GetComponent<BoxSystem> ().BoxOpen ();
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (5);
		} else {
			//失敗
			GameObject.Find ("RoomSystem/BoxSystem").GetComponent<BoxSystem> ().BoxOpenFailed ((int)num);
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (6);
		}

	}

	/*----------------------------------------*/
	//鍵消費
	private void keyuse(int a){
		// The count is clamped at 0 after the decrement. The log message index is 8 plus the key
		// type, and AutoOn is called after every key use.
		GameSystem.guild.Key[key_type]--;
		if (GameSystem.guild.Key [key_type] < 0) {
			GameSystem.guild.Key [key_type] = 0;
		}
		keynum_update ();

		//自動進行オフ
		RoomSystem.AutoOn ();
		//ログ
		RoomSystem.log_tbl.LogSet(GameSystem.jtext.get_common_msg(8 + a,string.Empty,string.Empty),0);
		//キー使用音
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (4);
	}

	//キー値更新表示
	private void keynum_update(){
		// The display is capped at 999 even when more keys are held.
		int i = GameSystem.guild.Key [key_type];
		if (i > 999) {
			i = 999;
		}
		transform.FindChild ("num").gameObject.GetComponent<string_data> ().data =
			GameSystem.jtext.numeric_changer (i.ToString());
	}



	// Use this for initialization
	void Start () {
		//キー値呼び出し
		keynum_update ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
