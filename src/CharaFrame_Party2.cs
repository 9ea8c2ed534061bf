/*
 * Makes the roster card used while exploring, with the same click rules as CharaFrame_Party:
 * training or no HP refuses, a party member is removed, otherwise the first empty slot of four
 * takes the member. Its refresh also shows current HP, skill uses, skill name, an HP bar and up to
 * seven status-error icons. It also decides whether a heal icon is shown. heal is switched on at
 * the start of select_check, and each later rule can only hide it.
 */
using UnityEngine;

public class CharaFrame_Party2 : MonoBehaviour {

	public MEMBERBOX_NO bno;

	void OnMouseDown () {
		if(GameSystem.guild.Member_Box[bno.no].training.onoff == 1){
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return ;
			}
		if(GameSystem.guild.Member_Box[bno.no].Member.BattleParam.HP <= 0){
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return ;
			}
		//すでにパーティにいる場合は外しておわる
		for(int i = 0;i < 4;i++){
			if(GameSystem.guild.PartyMember[i] == bno){
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
				GameSystem.guild.MemberPut(
				GameSystem.guild.Member_Box[bno.no].Member.BaseParam.No);
				GameSystem.guild.PartyMember[i].no = -1;

				transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = false;
				CharaSelect.MiniUpdate();

				select_check();
				return ;
				}
		}
		if(GameSystem.guild.Member_Box[bno.no].Member_Num <= 0){
			select_check();
			return ;
			}

		//次からパーティに入れる
		for(int i = 0;i < 4;i++){
			if(GameSystem.guild.PartyMember[i].no == -1){
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
				GameSystem.guild.PartyMember[i] = bno;
				GameSystem.guild.MemberTake(
				GameSystem.guild.Member_Box[bno.no].Member.BaseParam.No);

				transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = true;
				CharaSelect.MiniUpdate();
				select_check();
				return ;
				}
			}
			}
	public void select_check(){

		// Turning heal on first lets every refresh re-evaluate it from visible; no_num_check and
		// the battle-mode test can only switch it off.
		transform.FindChild("heal").gameObject.SetActive(true);
		no_num_check();
		// The heal icon is never shown during battle mode.
		if(RoomSystem.BattleMode == true){
			transform.FindChild("heal").gameObject.SetActive(false);
			}

		for(int i = 0;i < 4;i++){
			if(GameSystem.guild.PartyMember[i] == bno){
				transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = true;
				return ;
				}
			}
		transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = false;
	}
	void no_num_check(){
		transform.FindChild("num").gameObject.SetActive(true);
		int tmp = GameSystem.guild.Member_Box[bno.no].Member_Num;
		if(tmp > 99){
			tmp = 99;
			}
		transform.FindChild("num/text").GetComponent<string_data>().data =
		GameSystem.jtext.numeric_changer(tmp.ToString());
		if(GameSystem.guild.Member_Box[bno.no].Member_Num <= 0
		   || GameSystem.guild.Member_Box[bno.no].Member.BattleParam.HP <= 0 ){
			transform.FindChild("frame_alfa").gameObject.GetComponent<SpriteRenderer>().enabled = true;
			// A member with no count or no HP keeps the heal icon only while still in the party.
			bool catch_flg = false;
			for(int i = 0;i < 4;i++){
				if(GameSystem.guild.PartyMember[i] == bno){
					catch_flg = true;
					break;
					}
				}
			if(catch_flg == false){
				transform.FindChild("heal").gameObject.SetActive(false);
				}
			}
		else{
			transform.FindChild("frame_alfa").gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}

		// A member in training gets the mark and loses the heal icon.
		if(GameSystem.guild.Member_Box[bno.no].training.onoff == 1){
				transform.FindChild("training_mark").gameObject.SetActive(true);
				transform.FindChild("heal").gameObject.SetActive(false);
			}
		else{
			transform.FindChild("training_mark").gameObject.SetActive(false);
			}

		transform.FindChild("text_HP/text").GetComponent<string_data>().data =
			GameSystem.jtext.numeric_changer(GameSystem.guild.
			Member_Box[bno.no].Member.BattleParam.hp().ToString());




		transform.FindChild("skillnum/text").GetComponent<string_data>().data =
			GameSystem.jtext.numeric_changer(GameSystem.guild.
			Member_Box[bno.no].Member.BattleParam.skill_num.ToString());
		if(GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill != -1){
			transform.FindChild("skillname/text").GetComponent<string_data>().data = TableData.SkillTable[GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill].name;
			}
		else{
			transform.FindChild("skillname/text").GetComponent<string_data>().data ="";
			}


		// The bar receives the base HP as its maximum and hp() as the current value.
		transform.FindChild ("hp_front").GetComponent<CharaFrame_Party2_HP> ().hp_update (GameSystem.guild.Member_Box [bno.no].Member.BaseParam.HP, GameSystem.guild.Member_Box [bno.no].Member.BattleParam.hp());


		// A value of -1 hides slot i+1, so state_err[0] drives state_err/state_err1; any other
		// value is used as the StateErr_Image index.
		for(int i = 0;i < 7;i++){
			if(GameSystem.guild.Member_Box[bno.no].Member.BattleParam.state_err[i] == -1){
				transform.FindChild("state_err/state_err" + (i + 1).ToString()).gameObject.SetActive(false);
				}
			else{
		transform.FindChild("state_err/state_err" + (i + 1).ToString()).gameObject.SetActive(true);
		transform.FindChild("state_err/state_err" + (i + 1).ToString()).gameObject.GetComponent<
		SpriteRenderer>().sprite = StaticData_Resource.
			StateErr_Image[GameSystem.guild.Member_Box[bno.no].Member.BattleParam.state_err[i]];
				}
			}

		//回復手段を持っていないならアイコンは隠そう
		if(GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill == -1){
			// Testing -1 first keeps SkillTable from being read at index -1 in the next condition.
			transform.FindChild("heal").gameObject.SetActive(false);
			}
		else if(
			GameSystem.guild.Member_Box[bno.no].Member.BattleParam.Ability != 49 || 
			TableData.SkillTable[GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill].TYPE != 1
			){
			// The heal icon survives only with Ability 49 and a skill whose TYPE is 1.
			transform.FindChild("heal").gameObject.SetActive(false);
			}
		}

	public void set(MemberParam mem,MEMBERBOX_NO n){

		bno = n;
		/*n = number of member box */
		transform.FindChild("chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.
			Yorishiro_Image[(int)mem.BaseParam.No];
		transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.
			get_CardBack(mem.BattleParam.Element ,mem.BaseParam.No);
		transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.
			get_CardBackFrame(mem.BattleParam.Element ,mem.BaseParam.No);

		transform.FindChild("name/name_text").GetComponent<string_data>().data = mem.BaseParam.Name;

		// set applies the same training and heal-icon rules as no_num_check when the card is
		// filled.
		if(GameSystem.guild.Member_Box[bno.no].training.onoff == 1){
				transform.FindChild("training_mark").gameObject.SetActive(true);
				transform.FindChild("heal").gameObject.SetActive(false);
			}
		else{
			transform.FindChild("training_mark").gameObject.SetActive(false);
		}

		//回復手段を持っていないならアイコンは隠そう
		if(GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill == -1){
			transform.FindChild("heal").gameObject.SetActive(false);
			}
		else if(
			GameSystem.guild.Member_Box[bno.no].Member.BattleParam.Ability != 49 || 
			TableData.SkillTable[GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill].TYPE != 1
			){
			transform.FindChild("heal").gameObject.SetActive(false);
			}

		}

	void Start () {
		transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = false;

		select_check();
		}
	void Update () {
		}
}
