/*
 * Fills one skill row from the GetSkill_Box entry: its name, its info text split into two lines,
 * its count, and a rank stamp.
 */
using UnityEngine;

public class SkillSelectFrame_Items : MonoBehaviour {

	public void set(int n){
		int skill_no = GameSystem.Tower.GetSkill_Box[n].skill_no;
		string buf1 = string.Empty;
		string buf2 = string.Empty;

		// The skill info is split into buf1 and buf2, with 18 passed along, and these become the
		// two info lines.
		StaticData_Common.StringInGameObject (TableData.SkillTable [skill_no].info,18,ref buf1,ref buf2);
		transform.FindChild("name").GetComponent<string_data>().data = 
			GameSystem.jtext.get_common_msg(18,TableData.SkillTable[skill_no].name,string.Empty);
		transform.FindChild("info1").GetComponent<string_data>().data = buf1;
		transform.FindChild("info2").GetComponent<string_data>().data = buf2;
		transform.FindChild("num").GetComponent<string_data>().data =
			GameSystem.jtext.get_common_msg(19, GameSystem.Tower.GetSkill_Box[n].Num.ToString(),string.Empty);

		//レアのみスタンプ
		if (TableData.SkillTable [skill_no].Rank != 0) {
			// Rank 1 uses stamp index 0. Rank 0 only deactivates the stamp and nothing in this
			// method turns it back on.
			transform.FindChild ("stamp").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Stamp_Image [TableData.SkillTable [skill_no].Rank - 1];
		} else {
			transform.FindChild ("stamp").gameObject.SetActive (false);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
