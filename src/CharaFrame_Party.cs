/*
 * Makes one roster card that toggles its member in or out of the four-slot party on click. A
 * member in training or with no HP is refused with sound 0. A party member is removed through
 * MemberPut. Otherwise the member goes into the first slot whose no is -1 through MemberTake.
 * After each change the mini cards are redrawn through CharaSelect.MiniUpdate, and select_check
 * refreshes this card's count, dimming, training mark and selected icon.
 */
using UnityEngine;

public class CharaFrame_Party : MonoBehaviour {

	public MEMBERBOX_NO bno;

	void OnMouseDown () {
		// Training and no-HP members can be neither added nor removed here.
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
		// Only a member with a positive Member_Num may join; the card is still refreshed.
		if(GameSystem.guild.Member_Box[bno.no].Member_Num <= 0){
			select_check();
			return ;
			}

		//次からパーティに入れる
		for(int i = 0;i < 4;i++){
			// With all four slots filled no slot matches, so the click does nothing, not even a
			// sound.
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
		no_num_check();
		for(int i = 0;i < 4;i++){
			// The selected icon is shown exactly when bno sits in one of the four party slots.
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
		// The shown count is capped at 99, so 150 displays as 99.
		if(tmp > 99){
			tmp = 99;
			}
		transform.FindChild("num").GetComponent<string_data>().data =
		GameSystem.jtext.numeric_changer(tmp.ToString());
		// The dimming overlay marks a member that cannot join: none left or HP at 0 or below.
		if(GameSystem.guild.Member_Box[bno.no].Member_Num <= 0
		   || GameSystem.guild.Member_Box[bno.no].Member.BattleParam.HP <= 0 ){
			transform.FindChild("frame_alfa").gameObject.GetComponent<SpriteRenderer>().enabled = true;
			}
		else{
			transform.FindChild("frame_alfa").gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}

		if(GameSystem.guild.Member_Box[bno.no].training.onoff == 1){
				transform.FindChild("training_mark").gameObject.SetActive(true);
			}
		else{
			transform.FindChild("training_mark").gameObject.SetActive(false);
			}


		}

	/// <summary>
	/// OnMouseDown and select_check index Member_Box through bno, so they rely on set having stored
	/// it.
	/// </summary>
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

		// A skill of -1 means none; SkillTable is not read and the label is blanked.
		if(GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill != -1){
		transform.FindChild("skillname/text").GetComponent<string_data>().data = TableData.SkillTable[GameSystem.guild.Member_Box[bno.no].Member.BattleParam.skill].name;
		}
		else{
		transform.FindChild("skillname/text").GetComponent<string_data>().data = "";
		}
		}

	void Start () {
		transform.FindChild("charaicon_select").gameObject.GetComponent<SpriteRenderer>().enabled = false;

		select_check();
		}
	void Update () {

		// Each frame the count's backing plate follows whether the num child is active.
		transform.FindChild("num_frame_alfa").gameObject.SetActive(
		   transform.FindChild("num").gameObject.activeSelf
		   );
		}
}
