/*
 * Fills a card-style popup with either a skill or a party member. Each setter shows one of the
 * skill and chara children, hides or shows the detail panel, and swaps the back and frame sprites.
 * In both cases the message child gets the caller's text.
 */
using UnityEngine;

public class CharaFrame_PopUp : MonoBehaviour {
	void OnMouseDown() {
		return;
	}
	public void set_skill(int skill_no, string msg) {
		int frm = 0;
		// Maps the skill's first element code to a frame index: 4 to 7 become 0 to 3, and any
		// other code becomes 4. A skill with element 6 gets frame 2.
		switch(TableData.SkillTable[skill_no].at_elment1) {
		case 4:
			frm = 0;
			break;
		case 5:
			frm = 1;
			break;
		case 6:
			frm = 2;
			break;
		case 7:
			frm = 3;
			break;
		default:
			frm = 4;
			break;
		}

		// Skill mode shows the skill child and hides both the portrait and the detail panel.
		transform.FindChild("skill").gameObject.SetActive(true);
		transform.FindChild("chara").gameObject.SetActive(false);
		transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(frm, skill_no);
		transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(frm, skill_no);
		transform.FindChild("shosai").gameObject.SetActive(false);
		transform.FindChild("msg").GetComponent<string_data>().data = msg;
	}
	public void set_member(MemberBaseParam mem, string msg) {
		transform.FindChild("skill").gameObject.SetActive(false);
		transform.FindChild("chara").gameObject.SetActive(true);
		// Member mode passes the member's Element straight through as the frame index, with no
		// remapping, and fills the detail panel from the member number.
		transform.FindChild("chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[mem.Param.No];
		transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(mem.Param.Element, mem.Param.No);
		transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(mem.Param.Element, mem.Param.No);
		transform.FindChild("shosai").gameObject.SetActive(true);
		transform.FindChild("shosai").GetComponent<yorisiro_info_Popup>().set(mem.Param.No);
		transform.FindChild("msg").GetComponent<string_data>().data = msg;
	}
	void Start () {
		// Spawns effect 9 at the popup's position once, when the component starts.
		StaticData_Common.create_effect(9, this.transform.position);
	}
	
	void Update () {
	
	}
}
