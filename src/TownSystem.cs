/*
 * Sets up the town screen at start. It fills the four party mini frames and switches the music. It
 * then handles pending events in order: a new max floor, a small tower clear, refreshes of the key
 * and stone displays, a reward button, a floor change notice and the daily present check.
 */
using UnityEngine;

public class TownSystem : MonoBehaviour {

	public GameObject[] mini;
	// Use this for initialization
	void Start () {
		mini = new GameObject[4];

		
		mini [0] = GameObject.Find ( "partyArea/CharaFrame_Mini1");
		mini [1] = GameObject.Find ( "partyArea/CharaFrame_Mini2");
		mini [2] = GameObject.Find ( "partyArea/CharaFrame_Mini3");
		mini [3] = GameObject.Find ( "partyArea/CharaFrame_Mini4");



		MiniUpdate ();
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().bgm_change (4);

		if (GameSystem.maxfloor_update_flg == true) {
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (13);
			// Runs only while maxfloor_update_flg is set; training_up receives the current
			// MaxFloor.
			GameSystem.reward ();
			GameSystem.guild.training_up(GameSystem.guild.MaxFloor);
			Userdata.Save ();
		}

		// クリア演出
		if (GameSystem.smalltower_clear_flg == true) {
			// The flag is cleared before the clear effect runs so that it plays once.
			GameSystem.smalltower_clear_flg = false;
			GameSystem.Small_Tower_Clear();
		}


		GameObject.Find ("infoArea/kagi").GetComponent<KeyInfo> ().update_set ();
		GameObject.Find ("infoArea/stone").GetComponent<StoneInfo> ().update_set ();
		create_reward_pop_btn();

		if (GameSystem.floor_changed == true) {
			GameSystem.floor_changed = false;
			string title = GameSystem.jtext.get_common_msg(74 , GameSystem.guild.NowFloor.ToString() );
			string info  = string.Empty;
			
			// Above MaxFloor the notice uses message 75; otherwise message 76 names MaxFloor + 1.
			if (GameSystem.guild.NowFloor > GameSystem.guild.MaxFloor) {
				info = GameSystem.jtext.get_common_msg(75 );
			} else {
				info = GameSystem.jtext.get_common_msg(76 , (GameSystem.guild.MaxFloor+1).ToString() );
			}
			StaticData_Common.create_popup_info(title,info,string.Empty,string.Empty,string.Empty);
			Userdata.Save();
			
		}

		TicketGetCheck ();



	}

	// Update is called once per frame
	void Update () {

	}

	public void MiniUpdate() {
		for (int i = 0; i < 4; i++) {
			mini[i].GetComponent<CharaFrame_Mini>().set();
		}
	}


	void create_reward_pop_btn() {
		// Scans the 33 reward entries and creates a button for the first one that is unclaimed and
		// whose judge passes; break keeps it to a single button.
		for (int i = 0; i < 33; i++) {
			if (GameSystem.guild.Rewords_Clear_Flgs[i] == 0 && TableData.RewardTable[i].judge( TableData.RewardTable[i].j_param ) == true) {
				Vector3 pos = new Vector3 (7.54f, -3f, 0f);
				Quaternion qua = new Quaternion (0f, 0f, 0f, 0f);
				GameObject res = (GameObject)Resources.Load ("Infinity/prefab/Town/reward_pop_btn");
				GameObject instance = (GameObject)Instantiate (res, pos, qua);
				instance.name = "reward_pop_btn";
				break;
			} 
		}
	}

	void TicketGetCheck(){
		int year = System.DateTime.Now.Year;
		int month = System.DateTime.Now.Month;
		int day = System.DateTime.Now.Day;
		// Built from the date parts only, so the gap to the stored date counts whole calendar
		// days.
		System.DateTime nowdate = new System.DateTime (year, month, day);
		System.TimeSpan ts = nowdate - Userdata.Load_ETC9 ();
		Debug.Log ("ts.Days" + ts.Days);

		// Requires at least one day since the stored date and a playTimer over 15*60*30 = 27000.
		// It grants 1 plus MaxFloor / 30 in integer division, so MaxFloor 65 adds 3. It then
		// resets the timer and saves.
		if (ts.Days >= 1 && GameSystem.playTimer > 15 * 60 * 30) {
			Debug.Log ("presents");
			GameSystem.present_num++;
			GameSystem.present_num += GameSystem.guild.MaxFloor / 30;
			GameSystem.playTimer = 0;
			Userdata.Save_ETC8 ();
			Userdata.Save_ETC9 ();
		}
	}


}
