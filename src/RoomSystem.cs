/*
 * Runs the room screen and its modes. Start creates the LogTable and four party frames, looks up
 * the log and command areas, and calls RoomJudge. RoomJudge first rebuilds the background and
 * removes the previous room's objects in init, then turns on at most one subsystem (battle, box,
 * save or event) or enables movement, depending on the room type. When RoomChangeFlg marks a fresh
 * entry, it also queues log lines. In auto mode, Update feeds one queued line per frame while
 * LogSystem is not waiting, then switches back to the command area once the queue is empty.
 */
using UnityEngine;

public class RoomSystem : MonoBehaviour {

	public static bool RoomChangeFlg;
	public static bool MoveMode = false;
	public static bool moveing = false;//移動中フラグ
	public static bool AutoMode = false;
	public static GameObject logArea;
	public static GameObject commandArea;
	public static GameObject move_cusor;
	public static GameObject[] EnemyFrame;
	public static GameObject UpStiars;
	public static GameObject Box;
	public static GameObject[] CharaFrame;
	public static bool BattleMode = false;
	public static LogTable log_tbl;

	void init(){
		//部屋設定
		GameObject.Find ("RoomSystem/roomArea/back").GetComponent<SpriteRenderer> ().sprite = 
			StaticData_Resource.RoomBack_Image [GameSystem.Tower.Now_Room ().RoomBack];
		GameObject.Find ("RoomSystem/roomArea/element1").GetComponent<SpriteRenderer> ().sprite = 
			StaticData_Resource.RoomElement_Image [GameSystem.Tower.Now_Room ().RoomElement1];
		if (GameSystem.Tower.Now_Room ().RoomElement2 == 4) {
			GameObject.Find ("RoomSystem/roomArea/element2").GetComponent<SpriteRenderer> ().enabled = false;
		} else {
			// Re-enabled explicitly because an earlier room may have hidden this sprite.
			GameObject.Find ("RoomSystem/roomArea/element2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("RoomSystem/roomArea/element2").GetComponent<SpriteRenderer> ().sprite = 
				StaticData_Resource.RoomElement_Image [GameSystem.Tower.Now_Room ().RoomElement2];
		}

		//オブジェクト撤去
		Destroy (UpStiars);
		// Cleared so the static slot no longer refers to the destroyed object once a new room
		// starts.
		UpStiars = null;
		Destroy (Box);
		Box = null;
		
		// All three enemy slots are emptied here; frames come back only through create_enemy.
		for (int n=0; n<3; n++) {
			if(EnemyFrame[n]!=null){
				Destroy(EnemyFrame[n]);
			}
			EnemyFrame[n]=null;
		}


		//キャラlv更新
		for (int n=0; n<4; n++) {
			// For a vacated party slot, the frame is destroyed and nulled. Loops elsewhere skip it
			// by checking PartyMember no rather than the frame.
			if(GameSystem.guild.PartyMember[n].no==-1){
				if(CharaFrame[n]!=null){
					Destroy(CharaFrame[n]);
				}
				CharaFrame[n]=null;
			}else{
				CharaFrame[n].SetActive(true);
				CharaFrame[n].GetComponent<Charactor>().set(GameSystem.Tower.GetPartyNoMember((PARTY_NO)n),true);
			
			}
		}



		//敵選択
		state_err_check ();

		//ボタン戻す
		commandArea.transform.FindChild ("btn_modoru").gameObject.SetActive (false);
		commandArea.transform.FindChild ("btn_nextfloor").gameObject.SetActive (false);

		// Every subsystem is switched off first so that RoomJudge activates at most one of them.
		transform.Find ("BattleSystem").gameObject.SetActive (false);
		transform.Find ("BoxSystem").gameObject.SetActive (false);
		transform.Find ("SafeSystem").gameObject.SetActive (false);
		transform.Find ("EventSystem").gameObject.SetActive (false);
		BattleMode = false;

		 //BGM変更
		if (RoomChangeFlg) {
			GameObject.Find ("GameSystem").GetComponent<GameSystem> ().bgm_field_change ();
		}
	}

	public void RoomJudge(){
		init ();
		// init must run first, because it deactivates the subsystems and clears stairs, box and
		// enemy frames that the branches below may recreate.
		if (GameSystem.Tower.Now_Room ().RoomObjectType == (int)ROOM_TYPE.BATTLE ||GameSystem.Tower.Now_Room ().RoomObjectType == (int)ROOM_TYPE.BOSS) {
			transform.Find ("BattleSystem").gameObject.SetActive (true);
			transform.Find ("BattleSystem").gameObject.GetComponent<BattleSystem> ().init ();
			BattleMode = true;
			MoveOff ();
		} else if (GameSystem.Tower.Now_Room ().RoomObjectType == (int)ROOM_TYPE.UPSTAIRS) {
			logArea.SetActive(false);
			commandArea.SetActive(true);

			// The next-floor button appears only when Up_Stairs_flg is set; otherwise a second log
			// line is queued on entry.
			if(GameSystem.Tower.Up_Stairs_flg){
				commandArea.transform.FindChild ("btn_nextfloor").gameObject.SetActive (true);
			}else{
				commandArea.transform.FindChild ("btn_nextfloor").gameObject.SetActive (false);
			}

			create_upstairs ();

			if (RoomChangeFlg) {
				// AutoOn must run before LogSet because it resets log_tbl; lines queued earlier
				// would be wiped. If auto mode is already on, AutoOn leaves the queue intact.
				AutoOn ();
				log_tbl.LogSet (GameSystem.jtext.get_common_msg(21), 0);
				if(!GameSystem.Tower.Up_Stairs_flg){
					log_tbl.LogSet (GameSystem.jtext.get_common_msg(22), 1);
				}
			}
		} else if (GameSystem.Tower.Now_Room ().RoomObjectType == (int)ROOM_TYPE.BOX) {
			transform.Find ("BoxSystem").gameObject.SetActive (true);
			transform.Find ("BoxSystem").gameObject.GetComponent<BoxSystem> ().init ();
			MoveOff ();
		} else if (GameSystem.Tower.Now_Room ().RoomObjectType == (int)ROOM_TYPE.SAVEROOM) {
			transform.Find ("SafeSystem").gameObject.SetActive (true);
			transform.Find ("SafeSystem").gameObject.GetComponent<SafeSystem> ().init ();
			
			if (RoomChangeFlg) {
				AutoOn ();
				log_tbl.LogSet (GameSystem.jtext.get_common_msg(23), 0);
				log_tbl.LogSet (GameSystem.jtext.get_common_msg(24), 1);
			}
		} else if (GameSystem.Tower.Now_Room ().RoomObjectType == (int)ROOM_TYPE.REST) {
			MoveOn ();
			logArea.SetActive(false);
			commandArea.SetActive(true);
			commandArea.transform.FindChild ("btn_modoru").gameObject.SetActive (true);
			if (RoomChangeFlg) {
				AutoOn();
				log_tbl.LogSet (GameSystem.jtext.get_common_msg(25), 0);
			}
		}else if(GameSystem.Tower.Now_Room ().RoomObjectType==(int)ROOM_TYPE.NORMAL){
			// A NORMAL room with a nonzero SubType hands control to EventSystem with movement off;
			// SubType 0 only plays a sound.
			if(GameSystem.Tower.Now_Room().SubType!=0){
				MoveOff ();
				logArea.SetActive(false);
				commandArea.SetActive(true);
				transform.Find ("EventSystem").gameObject.SetActive (true);
				transform.Find ("EventSystem").gameObject.GetComponent<EventSystem> ().init ();
			}else{
				GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se(7);
			}
		}else if(GameSystem.Tower.Now_Room ().RoomObjectType==(int)ROOM_TYPE.WOUND){
			// The drop flag is consumed once. Random.Range(0,3) picks slot 0, 1 or 2, and a -1 in
			// that slot yields nothing even though the flag is cleared.
			if(BattleSystem.skiildrop_flg){
				BattleSystem.skiildrop_flg=false;
				int rand=UnityEngine.Random.Range(0,3);
				if(BattleSystem.skiildropbox[rand]!=-1){
					int skill_number = BattleSystem.skiildropbox[rand];
					string str =GameSystem.jtext.get_trap_msg(65,TableData.SkillTable[skill_number].name);
					StaticData_Common.CharaFrame_PopUp_Create(false,TableData.MemberBaseTable[0],TableData.SkillTable[skill_number].no,str);
					GameSystem.Tower.getskill(skill_number);
				}
			}
			MoveOn ();
			logArea.SetActive(false);
			commandArea.SetActive(true);
		} else {
			// Any other room type just allows movement and shows the command area.
			MoveOn ();
			logArea.SetActive(false);
			commandArea.SetActive(true);
		}
		// Cleared last, so calling RoomJudge again for the same room skips the entry log lines and
		// the BGM change.
		RoomChangeFlg = false;
	}

	// Use this for initialization
	void Start () {
		// The order matters: log_tbl, EnemyFrame and CharaFrame must exist before RoomJudge, whose
		// init and branches index them.
		log_tbl = new LogTable ();
		
		EnemyFrame = new GameObject[3];
		
		logArea = GameObject.Find ("RoomSystem/logArea");
		commandArea = GameObject.Find ("RoomSystem/commandArea");
		move_cusor = GameObject.Find ("RoomSystem/commandArea/move_cursor");
		CharaFrame = new GameObject[4];
		create_member (PARTY_NO.MEMBER1,new Vector3(-2.8f,-1.4f,0));
		create_member (PARTY_NO.MEMBER2,new Vector3(-0.9f,-1.4f,0));
		create_member (PARTY_NO.MEMBER3,new Vector3( 0.9f,-1.4f,0));
		create_member (PARTY_NO.MEMBER4,new Vector3( 2.8f,-1.4f,0));
		BattleSystem.act_tbl = new ActTable ();
		logArea.SetActive (false);
		CharaChange_Reset ();
		RoomJudge ();
		moveing = false;

	}
	
	// Update is called once per frame
	void Update () {


		// Auto playback is suspended during battle.
		if (BattleMode) {
			return;
		}
		//オートモードでなければ戻る
		if (!AutoMode) {
			return;
		}
		//出力待ちがあれば止める
		if (logArea.GetComponent<LogSystem> ().LogWait > 0) {
			return;
		}
		//手動モードへ移行
		if (!log_tbl.empty_flg) {
			log_tbl.put();
			return;
		}else{
			AutoOff();
		}
	}


	//戦闘終了
	public static void BattleEnd_exe(){
		AutoOff ();
		MoveOn ();
		BattleMode = false;
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().bgm_field_change();
		for (int n=0; n<4; n++) {
			if(CharaFrame[n]!=null){
				CharaFrame[n].GetComponent<Charactor>().BattleReset();
			}
		}
		CharaChange_Reset ();
		// Recomputes battle parameters for all 99 Member_Box entries, not only the party.
		for (int n=0; n<99; n++) {
			GameSystem.guild.Member_Box[n].Member.BattleParamSet();
		}
	}




	//使用者達(初期設定)
	public static void CharaChange_Reset(){

		// Selects the lowest occupied party slot; if all four are empty, the selection is left
		// unchanged.
		for (int n=0; n<4; n++) {
			if(GameSystem.guild.PartyMember[n].no!=-1){
				CharaChange((PARTY_NO)n);
				break;
			}
		}
	
	}





	//使用者変更
	public static void CharaChange(PARTY_NO n){

		GameSystem.Tower.Selected_PartyNo = n;

		// Each occupied frame refreshes its own highlight against the new Selected_PartyNo.
		for (int i=0; i<4; i++) {
			if(GameSystem.guild.PartyMember[i].no!=-1){
				CharaFrame[i].GetComponent<Charactor>().select_check();
			}
		}
		GameObject.Find ("RoomSystem/commandArea/name/name_text").GetComponent<string_data>().data = GameSystem.Tower.GetSelectedMember().BaseParam.Name;
		GameObject.Find ("RoomSystem/commandArea/btn_wepon/text").GetComponent<string_data>().data = GameSystem.jtext.get_skill_name(GameSystem.Tower.GetSelectedMember().BattleParam.at_skill);
		GameObject.Find ("RoomSystem/commandArea/btn_wepon").GetComponent<btn_wepon_click> ().skill_no = GameSystem.Tower.GetSelectedMember().BattleParam.at_skill;
		GameObject.Find ("RoomSystem/commandArea/btn_skill").GetComponent<btn_wepon_click> ().skill_no = GameSystem.Tower.GetSelectedMember().BattleParam.skill;
		GameObject.Find ("RoomSystem/commandArea/btn_abirity").GetComponent<btn_abirityInfo> ().set(GameSystem.Tower.GetSelectedMember().BattleParam.Ability);
		// The mark is hidden first so that a previous member's mark does not linger. It is shown
		// if any of the seven state_err entries equals 3.
		GameObject.Find ("RoomSystem/commandArea/btn_skill/batsumark").GetComponent<SpriteRenderer>().enabled=false;
		for (int j=0; j<7; j++) {
			if(GameSystem.Tower.GetSelectedMember().BattleParam.state_err[j]==3){
				GameObject.Find ("RoomSystem/commandArea/btn_skill/batsumark").GetComponent<SpriteRenderer>().enabled=true;
				break;
			}
		}

		if(GameSystem.Tower.GetSelectedMember().BattleParam.skill==-1){
			GameObject.Find ("RoomSystem/commandArea/btn_skill/text").GetComponent<string_data>().data = string.Empty;
		}else{
			GameObject.Find ("RoomSystem/commandArea/btn_skill/text").GetComponent<string_data>().data  
				= GameSystem.jtext.get_skill_name(GameSystem.Tower.GetSelectedMember().BattleParam.skill);
		}
		GameObject.Find ("RoomSystem/commandArea/btn_abirity/text").GetComponent<string_data>().data  
			= GameSystem.jtext.get_ability_name(GameSystem.Tower.GetSelectedMember().BattleParam.Ability);

	}


	//対象者達(初期設定)
	public static void TargetChange_Reset(){
		// Keeps the current target while its frame still exists; otherwise it takes the first
		// enemy slot that is not null. With no enemies, the target stays as it was.
		if(EnemyFrame[GameSystem.Tower.Selected_MobNo.no]!=null){
			TargetChange(GameSystem.Tower.Selected_MobNo);
			return;
		}
		for (int n=0; n<3; n++) {  
			if(GameSystem.Tower.Now_Room().Enemy[n]!=null){
				TargetChange((PARTY_NO)n);
				break;
			}
		}

	}




	//対象者変更
	public static void TargetChange(PARTY_NO no){
		GameSystem.Tower.Selected_MobNo = no;

		for (int n=0; n<3; n++) { 
			if(EnemyFrame[n]!=null){
				EnemyFrame[n].GetComponent<Enemy>().select_check();
			}
		}
	}





	//move移動可
	public static void MoveOn(){
		MoveMode = true;
		move_cusor.SetActive(true);
	}
	//move移動不可
	public static void MoveOff(){
		MoveMode = false;
		move_cusor.SetActive(false);
	}
	//オート移動
	public static void AutoOn(){
		
		// Returning early avoids resetting the log queue that is already playing.
		if (AutoMode) {
			return;
		}
		logArea.GetComponent<LogSystem> ().LogStore_Reset ();
		log_tbl.Reset ();
		AutoMode = true;
		logArea.SetActive (true);
		commandArea.SetActive (false);

		for (int n=0; n<4; n++) {
			if(GameSystem.guild.PartyMember[n].no!=-1){
				CharaFrame[n].GetComponent<Charactor>().select_check();
			}
		}

		for (int n=0; n<3; n++) { 
			if(EnemyFrame[n]!=null){
				EnemyFrame[n].GetComponent<Enemy>().select_check();
			}
		}


	}

	//手動移動
	public static void AutoOff(){
		AutoMode = false;
		logArea.SetActive (false);
		commandArea.SetActive (true);
		CharaChange_Reset ();
		TargetChange_Reset ();
	}

	//パーティ、戦闘外ステータス異常表示
	public static void state_err_check(){

		for (int n=0; n<4; n++) {
			if(GameSystem.guild.PartyMember[n].no!=-1){
				CharaFrame[n].GetComponent<Charactor>().state_err_check();
			}
		}
	}
	//モンスターを所定の位置に生成
	public static void create_enemy(PARTY_NO pno){
		// An enemy with an empty name is removed from the room and gets no frame.
		if(GameSystem.Tower.Now_Room().Enemy[pno.no].BaseParam.Param.Name==string.Empty){
			GameSystem.Tower.Now_Room().Enemy[pno.no] = null;
			Debug.Log((pno.no).ToString()+":mob:err");
			return;
		}
		Vector3 posi;
		// Placement: one enemy is centered; two sit at x = ±1.43; three use center, left and right
		// at 0.8 scale. For example, with two enemies, Enemy[0] null and pno 2, slot 2 takes the
		// free left position at x = -1.43.
		if (GameSystem.Tower.NowRoomEnemyNum() == 1) {
			posi=new Vector3(0,1.875f,0.1f);
		}else if(GameSystem.Tower.NowRoomEnemyNum() == 2){
			if(pno.no==0){
				posi=new Vector3(-1.43f,1.875f,0.1f);
			}else if(pno.no==1){
				posi=new Vector3(1.43f,1.875f,0.1f);
			}else{
				if(GameSystem.Tower.Now_Room().Enemy[0]==null){
					posi=new Vector3(-1.43f,1.875f,0.1f);
				}else{
					posi=new Vector3(1.43f,1.875f,0.1f);
				}
			}
		}else{
			if(pno.no==0){
				posi=new Vector3(0,1.85f,0.1f);
			}else if(pno.no==1){
				posi=new Vector3(-2,1.85f,0.1f);
			}else{
				posi=new Vector3(2,1.85f,0.1f);
			}
		}
		Quaternion rolat = new Quaternion (0,0,0,0);
		GameObject load = (GameObject)Resources.Load ("Infinity/prefab/Room/enemy");
		EnemyFrame [pno.no] = (GameObject)Instantiate (load, posi, rolat);
		if (GameSystem.Tower.NowRoomEnemyNum() == 3) {
			EnemyFrame [pno.no].transform.localScale = new Vector3(0.8f,0.8f,1);
		}
		EnemyFrame [pno.no].GetComponent<Enemy> ().set (GameSystem.Tower.Now_Room().Enemy[pno.no],pno);
	}
	//味方フレーム生成　再利用はない
	void create_member(PARTY_NO pno,Vector3 posi){
		Quaternion rolat = new Quaternion (0,0,0,0);
		GameObject load = (GameObject)Resources.Load ("Infinity/prefab/Room/CharaFrame");
		CharaFrame [pno.no] = (GameObject)Instantiate (load, posi, rolat);
		// Tells the frame which party slot it shows; init and CharaChange later address frames by
		// this same index.
		CharaFrame [pno.no].GetComponent<Charactor> ().PartyNo = pno;

	}

	//上階段生成
	void create_upstairs(){
		Vector3 posi = new Vector3 (0, 1.2f, 0f);
		Quaternion rolat = new Quaternion (0f, 0f, 0f, 0f);
		GameObject load = (GameObject)Resources.Load ("Infinity/prefab/Room/Up_Stairs");
		// Kept in UpStiars so that init destroys it when the next room loads.
		UpStiars = (GameObject)Instantiate (load, posi, rolat);
	}
	//宝箱生成
	public static void create_box(){
		Vector3 posi = new Vector3 (0, -0.75f, 0f);
		Quaternion rolat = new Quaternion (0f, 0f, 0f, 0f);
		GameObject load = (GameObject)Resources.Load ("Infinity/prefab/Room/box");
		// Kept in Box so that init destroys it when the next room loads.
		Box = (GameObject)Instantiate (load, posi, rolat);
	}


	//選択肢生成
	public static void create_sw(int type){
		Vector3 posi = new Vector3 (0, 0f, 0f);
		Quaternion rolat = new Quaternion (0, 0f, 0f, 0f);
		GameObject load = (GameObject)Resources.Load ("Infinity/prefab/Room/switchs");
		// The window is not stored here, so init does not remove it.
		GameObject load_window = (GameObject)Instantiate (load, posi, rolat);
		load_window.GetComponent<switchs>().init (type);
	}
	//特殊部屋選択肢生成
	public static void create_select_msg(int type){
		
		Vector3 posi = new Vector3 (0, 0f, 0f);
		Quaternion rolat = new Quaternion (0, 0f, 0f, 0f);
		GameObject load = (GameObject)Resources.Load ("Infinity/prefab/Room/trap_msgs");
		GameObject load_window = (GameObject)Instantiate (load, posi, rolat);
		load_window.GetComponent<trap_msgs>().init (type);
	}
}
