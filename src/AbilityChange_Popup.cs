/*
 * Runs the ability-change popup in two stages. set fills the character card for the member held in
 * TrainingSystem.no and shows the key choice. ability_change_judge, called with the chosen key
 * type, rolls a rank, draws a new ability of that rank and shows the old and new abilities side by
 * side. The drawn ability stays in the static after_ab for AbilityChange_Exe to apply.
 */
using UnityEngine;

public class AbilityChange_Popup : MonoBehaviour {

	/// <summary>
	/// Holds the last rolled ability index; it is -1 until ability_change_judge has run.
	/// </summary>
	static  public int after_ab = -1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void set() {

		transform.FindChild ("Chara/chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.No];
		transform.FindChild ("Chara/back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack( GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.Element ,  GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.No );
		transform.FindChild ("Chara/frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame( GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.Element ,  GameSystem.guild.Member_Box[TrainingSystem.no.no].Member.BaseParam.No );

		transform.FindChild ("ability_select").gameObject.SetActive (false);
		transform.FindChild ("key_select").gameObject.SetActive (true);
		transform.FindChild ("key_select/info_text").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (46);
	
	}

	public void ability_change_judge( int key_type) {
		transform.FindChild ("kagi_info").gameObject.GetComponent<KeyInfo> ().update_set ();
		int pre_ab = GameSystem.guild.Member_Box [(int)TrainingSystem.no].Member.BaseParam.Ability;
		transform.FindChild ("ability_select/pre_ability").GetComponent<btn_abirityInfo>().set(pre_ab);



		// ここでランダムでアビリティを決める
		int rand_num = Random.Range (0, 100);
		// The key type picks rank odds for one roll of 0 to 99. Type 0 gives rank 4 at 2%, rank 3
		// at 2%, rank 2 at 21% and rank 1 otherwise. Type 3 never reaches rank 1 because its rank
		// 2 test covers every remaining roll. Any other key type keeps rank 1.
		int rank = 1;
		switch(key_type){
		case 0:
			if (rand_num < 2) {
				rank = 4;
			} else if (rand_num < 4) {
				rank = 3;
			}else if (rand_num < 25) {
				rank = 2;
			}else {
				rank = 1;
			}
			break;
		case 1:
			if (rand_num < 5) {
				rank = 4;
			} else if (rand_num < 10) {
				rank = 3;
			}else if (rand_num < 50) {
				rank = 2;
			}else {
				rank = 1;
			}
			break;
		case 2:
			if (rand_num < 10) {
				rank = 4;
			} else if (rand_num < 25) {
				rank = 3;
			}else if (rand_num < 60) {
				rank = 2;
			}else {
				rank = 1;
			}
			break;
		case 3:
			if (rand_num < 15) {
				rank = 4;
			} else if (rand_num < 35) {
				rank = 3;
			}else if (rand_num < 100) {
				rank = 2;
			}else {
				rank = 1;
			}
			break;

		}


		// Redraws from table entries 0 to 49 until one has the chosen rank and differs from the
		// current ability.
		while (true) {
			after_ab = Random.Range (0, 50);
			if ( TableData.AbilityTable[after_ab].rank == rank ) {
				if ( after_ab == pre_ab ) {

				} else {
					break;
				}
			}
		}

		transform.FindChild ("ability_select/after_ability").GetComponent<btn_abirityInfo> ().set (after_ab);

		transform.FindChild ("ability_select").gameObject.SetActive (true);
		transform.FindChild ("key_select").gameObject.SetActive (false);
	}
}
