/*
 * Shows one guild member's status panel. set looks the member up in GameSystem.guild.Member_Box by
 * box number, fills the name, ability, skill and card-image objects, then spawns one Updown prefab
 * per stat row under this object and keeps each row in a field. update_print later finds the same
 * member again through the stored chara_bno and only rewrites the text of those rows, so set must
 * run first; until then the row fields are null. Stat rows go in a column at x -2.7 and resistance
 * rows in a column at x 0.5, each row 0.7 below the one before.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusPrint : MonoBehaviour {
	/// <summary>
	/// Box number of the member shown. set stores it and update_print uses it to look the member up
	/// again, so it must still point at the same Member_Box slot between the two calls.
	/// </summary>
	public MEMBERBOX_NO chara_bno;
	//status
	GameObject txt_skill_num;
	/// <summary>
	/// Row objects created by set and kept so that update_print can change their text without
	/// spawning new rows; each is null until set runs.
	/// </summary>
	GameObject txt_hp;
	GameObject txt_at;
	GameObject txt_df;
	GameObject txt_agi;
	GameObject txt_dex;
	GameObject txt_int;
	GameObject txt_kyokanum;
	GameObject txt_r_slash;
	GameObject txt_r_blow;
	GameObject txt_r_thrust;
	GameObject txt_r_fire;
	GameObject txt_r_water;
	GameObject txt_r_wind;
	GameObject txt_r_ground;

	/// <summary>
	/// Spawns one status row from the Updown prefab at world position posi, which holds because
	/// assigning transform.parent keeps the world position. The text child gets the given text at
	/// half scale on sorting layer 11. The up marker goes on the PopUp_InterFace layer and is
	/// hidden. The object is named updown_ plus name, which tells the rows apart in the hierarchy.
	/// </summary>
	GameObject create_updown(string name , string text , Vector3 posi){
		Quaternion q = new Quaternion (0f, 0f, 0f, 0f);
		GameObject prefab = (GameObject)Resources.Load ("Infinity/prefab/Town/Updown");
		GameObject one = (GameObject)Instantiate (prefab, posi, q);
		one.transform.parent = this.gameObject.transform;
		one.transform.Find ("upmark").GetComponent<SpriteRenderer>().sortingLayerName = "PopUp_InterFace";
		one.transform.Find ("text").GetComponent<string_data>().sortinglayer = 11;
		one.transform.Find ("text").GetComponent<string_data>().data = text;
		one.transform.Find ("text").GetComponent<string_data>().scale = 0.5f;
		one.transform.Find ("text").GetComponent<string_data>().set_posi = 1;
		one.transform.Find ("upmark").gameObject.SetActive (false);
		one.name = "updown_" + name;
		return one;
	}

	/// <summary>
	/// Destroys the row objects held in the fields; Unity carries out Destroy after the current
	/// frame's update, not at once.
	/// </summary>
	void all_destroy(){
		Destroy (txt_hp);
		Destroy (txt_at);
		Destroy (txt_df);
		Destroy (txt_agi);
		Destroy (txt_dex);
		Destroy (txt_int);
		Destroy (txt_kyokanum);
		Destroy (txt_r_slash);
		Destroy (txt_r_blow);
		Destroy (txt_r_thrust);
		Destroy (txt_r_fire);
		Destroy (txt_r_water);
		Destroy (txt_r_wind);
		Destroy (txt_r_ground);
	}
	
	/// <summary>
	/// Fills the whole panel for the member in box bno.no and creates the rows. Each call spawns a
	/// fresh set of rows and overwrites the field references to the previous ones.
	/// </summary>
	public void set(MEMBERBOX_NO bno){
		chara_bno = bno;
		// Indexed lookup, so bno.no must be a valid Member_Box index.
		MemberParam param = GameSystem.guild.Member_Box[bno.no].Member;
		transform.parent.transform.FindChild ("label_name").GetComponent<yorisiro_info_Popup> ().set (param.BaseParam.No.no);
		transform.FindChild("Chara").GetComponent<yorisiro_info_Popup>().set(param.BaseParam.No.no);
		// The portrait sprite is indexed by the member's base number cast to int; the card back
		// and frame depend on both the element and that number.
		transform.FindChild ("Chara/chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image [(int)param.BaseParam.No];
		transform.FindChild ("Chara/back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(param.BattleParam.Element,param.BaseParam.No);
		transform.FindChild ("Chara/frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(param.BattleParam.Element,param.BaseParam.No);
		int i = 0;//リスト内の項目のポジションを上から順に決める
		float height = 0.7f;//文字の高さ間隔

		japanese_textdata get_name = new japanese_textdata ();

		//右側の文字水平位置
		float[] hpos = new float[9] { -2.7f, -2.7f, -2.7f, -2.7f, -2.7f, -2.7f, -2.7f, -2.7f, -2.7f };//水平位置

		//仕切り線位置
		float certainV = 2f;
		//左側の文字水平位置
		float l_hpos = 0.5f;
		float r_hpos = 2f;

		// The name, ability and skill labels are siblings of this object under its parent, so the
		// panel only works under a parent that has these children.
		transform.parent.FindChild ("label_name/text").GetComponent<string_data> ().data = param.BaseParam.Name;//parent
		transform.parent.FindChild ("label_abirity/text").GetComponent<string_data> ().data = TableData.AbilityTable[param.BattleParam.Ability].name;
		transform.parent.FindChild ("label_abirity").GetComponent<btn_abirityInfo> ().abirity_no = param.BattleParam.Ability;

		transform.parent.FindChild ("label_atskill/text").GetComponent<string_data> ().data = TableData.SkillTable[param.BaseParam.at_skill].name;
		transform.parent.FindChild("label_atskill").GetComponent<btn_skillInfo>().set(param.BattleParam.at_skill);

		GameObject label_skill = transform.parent.FindChild ("label_skill").gameObject;
		label_skill.GetComponent<btn_skillInfo> ().set (param.BattleParam.skill);//アイコンの更新を行う

		i = 0;
		// In the stat column, y is certainV minus height times the row index, which grows by one
		// per row. The rows land at y 2.0, 1.3, 0.6, -0.1, -0.8, -1.5, -2.2 and, for INT as the
		// eighth row, -2.9.
		txt_kyokanum = create_updown ("KyokaNum", get_name.get_status_text (9) + get_name.numeric_changer (param.BattleParam.Kyoka_Num.ToString ()), new Vector3 (hpos [2], certainV - (height * i++), 0));
		txt_kyokanum.transform.FindChild ("upmark").gameObject.SetActive (false);


		txt_skill_num = create_updown ("skill_num", get_name.get_status_text (10) + get_name.numeric_changer (param.BattleParam.skill_num.ToString ()), new Vector3 (hpos [2], certainV - (height * i++), 0));

		// Each stat line is its label, then the text from get_status_text(6), then the value
		// passed through numeric_changer; update_print builds the same strings.
		txt_hp = create_updown("HP","HP" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.hp().ToString()),new Vector3(hpos[2],certainV - (height * i++),0));
		txt_at = create_updown("AT","AT" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.at().ToString()),new Vector3(hpos[2],certainV - (height * i++),0));
		txt_df = create_updown("DF","DF" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.df().ToString()),new Vector3(hpos[2],certainV - (height * i++),0));
		txt_agi = create_updown("AGI","AGI" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.agi().ToString()),new Vector3(hpos[2],certainV - (height * i++),0));
		txt_dex = create_updown("DEX","DEX" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.dex().ToString()),new Vector3(hpos[2],certainV - (height * i++),0));
		txt_int = create_updown("INT","INT" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.Int().ToString()),new Vector3(hpos[2],certainV - (height * i++),0));




		// The resistance column restarts the index at 2 from r_hpos 2, so slash sits at y 2 - 0.7
		// * 2 = 0.6, level with HP. Ground ends at -3.6, one row below INT.
		i = 2;//3個目からスタート
		// Resistances are divided by 100 and shown with two decimals, so a stored 150 displays as
		// 1.50 and 5 as 0.05. Element names are taken by index 1 to 7 in slash-to-ground order.
		txt_r_slash = create_updown("slash",get_name.get_element_name(1) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.slash() / 100f).ToString ("0.00")),new Vector3(l_hpos,r_hpos - (height * i++),0));
		txt_r_blow = create_updown("blow",get_name.get_element_name(2) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.blow() / 100f).ToString ("0.00")),new Vector3(l_hpos,r_hpos - (height * i++),0));
		txt_r_thrust = create_updown("thrust",get_name.get_element_name(3) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.thrust() / 100f).ToString ("0.00")),new Vector3(l_hpos,r_hpos - (height * i++),0));
		txt_r_fire = create_updown("fire",get_name.get_element_name(4) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.fire() / 100f).ToString ("0.00")),new Vector3(l_hpos,r_hpos - (height * i++),0));
		txt_r_water = create_updown("water",get_name.get_element_name(5) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.water() / 100f).ToString ("0.00")),new Vector3(l_hpos,r_hpos - (height * i++),0));
		txt_r_wind = create_updown("wind",get_name.get_element_name(6) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.wind() / 100f).ToString ("0.00")),new Vector3(l_hpos,r_hpos - (height * i++),0));
		txt_r_ground = create_updown("ground",get_name.get_element_name(7) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.ground() / 100f).ToString ("0.00")),new Vector3(l_hpos,r_hpos - (height * i++),0));
	}

	/// <summary>
	/// Rewrites the text of the rows that set created, using the member's current values, without
	/// moving or recreating them; the positions and card images stay as set left them. Calling this
	/// before set fails on the null row fields.
	/// </summary>
	public void update_print(){//status情報アップデート
		MemberParam param = GameSystem.guild.Member_Box[chara_bno.no].Member;
		japanese_textdata get_name = new japanese_textdata ();

		// Unlike set, this finds label_skill by name across the whole scene, so it takes an active
		// object of that name wherever it sits.
		GameObject label_skill = GameObject.Find ("label_skill");
		label_skill.GetComponent<btn_skillInfo> ().set (param.BattleParam.skill);//アイコンの更新を行う

		txt_kyokanum.transform.Find("text").GetComponent<string_data>().data = get_name.get_status_text(9) + get_name.numeric_changer(param.BattleParam.Kyoka_Num.ToString());
		txt_skill_num.transform.Find("text").GetComponent<string_data>().data = get_name.get_status_text(10) + get_name.numeric_changer(param.BattleParam.skill_num.ToString());
		txt_hp.transform.Find("text").GetComponent<string_data>().data = "HP" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.hp().ToString());
		txt_at.transform.Find("text").GetComponent<string_data>().data = "AT" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.at().ToString());
		txt_df.transform.Find("text").GetComponent<string_data>().data = "DF" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.df().ToString());
		txt_agi.transform.Find("text").GetComponent<string_data>().data = "AGI" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.agi().ToString());
		txt_dex.transform.Find("text").GetComponent<string_data>().data = "DEX" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.dex().ToString());
		txt_int.transform.Find("text").GetComponent<string_data>().data = "INT" + get_name.get_status_text(6) + get_name.numeric_changer(param.BattleParam.Int().ToString());
		// Uses the same two-decimal formatting as set, so a refresh doesn't change how a value
		// reads.
		txt_r_slash.transform.Find("text").GetComponent<string_data>().data = get_name.get_element_name(1) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.slash() / 100f).ToString ("0.00"));
		txt_r_blow.transform.Find("text").GetComponent<string_data>().data = get_name.get_element_name(2) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.blow() / 100f).ToString ("0.00"));
		txt_r_thrust.transform.Find("text").GetComponent<string_data>().data = get_name.get_element_name(3) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.thrust() / 100f).ToString ("0.00"));
		txt_r_fire.transform.Find("text").GetComponent<string_data>().data = get_name.get_element_name(4) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.fire() / 100f).ToString ("0.00"));
		txt_r_water.transform.Find("text").GetComponent<string_data>().data = get_name.get_element_name(5) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.water() / 100f).ToString ("0.00"));
		txt_r_wind.transform.Find("text").GetComponent<string_data>().data = get_name.get_element_name(6) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.wind() / 100f).ToString ("0.00"));
		txt_r_ground.transform.Find("text").GetComponent<string_data>().data = get_name.get_element_name(7) + get_name.get_status_text(6) + get_name.numeric_changer((param.BattleParam.ground() / 100f).ToString ("0.00"));



	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}


}
