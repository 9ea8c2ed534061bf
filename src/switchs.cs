/*
 * Runs a one-shot switch in a room. init picks a mode, and switch_on(no) applies the outcome for
 * the pressed switch and then destroys the object. In mode 1, init shuffles the outcomes 0–3
 * across four slots. Two slots give stones, one gives keys and one starts an enemy encounter with
 * a scene change. In mode 6, no is read as an element: party members of that element are either
 * fully healed or lose half their current HP.
 */
using UnityEngine;

public class switchs : MonoBehaviour {
	/// <summary>
	/// Slot index to outcome 0–3; only allocated when type is 1.
	/// </summary>
	int[] sw_table;		//配置
	int type;

	public switchs(){

	}

	public void init(int t){
		type = t;
		if(type==1){
			sw_table = new int[4];
			for(int i=0;i<4;i++){
				sw_table[i]=-1;
			}
			// Draws random slots until every outcome 0..3 has been placed in a free slot, e.g.
			// draws 2,2,0,3,1 give {1,3,0,2}.
			int j=0;
			while(true){
				int no = Random.Range(0,4);
				if(sw_table[no]==-1){
					sw_table[no] = j;
					j++;
				}
				if(j>=4){
					break;
				}
			}
		}
	}

	/// <summary>
	/// For type 1, init(1) must come first and no must be 0..3. Any type other than 1 or 6 only
	/// destroys the object.
	/// </summary>
	public void switch_on(int no){
		if(type==1){
			type0_sw_on(no);
		}else if(type==6){
			RoomSystem.AutoOn();
			type1_sw_on(no);
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.MoveOn();
		}
		Destroy(this.gameObject);
	}
	void type2_sw_on(int no){
		// Gives the selected party member element no, or shows a popup if it already has it.
		GameObject Obj = RoomSystem.CharaFrame[GameSystem.Tower.Selected_PartyNo.no];
		if(Obj.GetComponent<Charactor>().m_param.BaseParam.Element == no){
			StaticData_Common.create_popup_info(GameSystem.jtext.get_trap_msg(53,"",""),"","","","");
			return ;
		}
		Obj.GetComponent<Charactor>().m_param.BaseParam.Element = no;
		Obj.GetComponent<Charactor>().m_param.BattleParam.Element = no;
		Obj.GetComponent<Charactor>().GRA_Update();
		string tmp=GameSystem.jtext.get_trap_msg(46,Obj.GetComponent<Charactor>().unit_name,"");
		string tmp2="";
		StaticData_Common.create_popup_info(tmp,tmp2,"","","");
	}
	void el_heel(int el){
		// Stays true only if no occupied frame has element el, which triggers the popup.
		bool msg_flg=true;
		for(int i=0;i<4;i++){
			GameObject Obj;
			if(RoomSystem.CharaFrame[i]!=null){
				Obj = RoomSystem.CharaFrame[i];
			}else{
				continue;
			}

			if(Obj.GetComponent<Charactor>().get_BattleParam().Element == el){
				StaticData_Common.create_effect(7,Obj.transform.position,false,false);
				Obj.GetComponent<Charactor>().Heal(Obj.GetComponent<Charactor>().get_BaseParam().HP,false);
				msg_flg=false;
			}
		}
		if(msg_flg){
			string tmp = GameSystem.jtext.get_trap_msg(52,"","");
			StaticData_Common.create_popup_info(tmp,"","","","");
		}
	}
	void el_damgage(int el){
		bool msg_flg=true;
		for(int i=0;i<4;i++){
			GameObject Obj;
			if(RoomSystem.CharaFrame[i]!=null){
				Obj = RoomSystem.CharaFrame[i];
			}else{
				continue;
			}
			if(Obj.GetComponent<Charactor>().get_BattleParam().Element == el){
				StaticData_Common.create_effect(26,Obj.transform.position,false,false);
				// Half of current HP, truncated, e.g. 75 gives 37 damage.
				Obj.GetComponent<Charactor>().Damage((int)(Obj.GetComponent<Charactor>().get_BattleParam().hp()*0.5f),0,false);
				msg_flg=false;
			}
		}
		if(msg_flg){
			string tmp = GameSystem.jtext.get_trap_msg(52,"","");
			StaticData_Common.create_popup_info(tmp,"","","","");
		}
	}
	void type1_sw_on(int no){
		if(StaticData_Common.randjudge_100(70)){
			el_heel(no);
		}else{
			el_damgage(no);
		}
	}
	void type0_sw_on(int no){

		// Cases 0 and 1 behave the same, so stones are twice as likely.
		switch(sw_table[no]){
		case 0:
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			get_stone();
			RoomSystem.MoveOn();
			break;
		case 1:
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			get_stone();
			RoomSystem.MoveOn();
			break;
		case 2:
			// Sets room type 0, places enemies at the current coordinates and fades to the "room"
			// scene instead of calling MoveOn.
			GameSystem.Tower.Update_NowRoomType(0);
			GameSystem.Tower.EnemySet(GameSystem.Tower.Now_X,GameSystem.Tower.Now_Y);
			RoomSystem.RoomChangeFlg=true;
			StaticData_Common.fade_sys.scene_change_on("room",false);
			RoomSystem.AutoOn();
			break;
		case 3:
			GameSystem.Tower.Update_NowRoomType(6);
			RoomSystem.AutoOn();
			get_key();
			RoomSystem.MoveOn();
			break;
		}
	}
	void get_stone(){
		string tmp = GameSystem.jtext.get_trap_msg(0,5.ToString(),"");
		string tmp2 = "";
		StaticData_Common.create_popup_info(tmp,tmp2,"","","");
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		for(int i=0;i<4;i++){
			// Adds 5 to each of the four stone counts, matching the 5 passed to the message.
			GameSystem.guild.KyokaStone[i]+=5;
		}
	}
	void get_key(){
		string tmp = GameSystem.jtext.get_trap_msg(1,"","");
		string tmp2 = "";
		StaticData_Common.create_popup_info(tmp,tmp2,"","","");
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		for(int i=0;i<4;i++){
			GameSystem.guild.Key[i]++;
		}
	}

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

}
