/*
 * Same pattern as the ability label, but for skills, and the popup title has no rank suffix.
 * skill_no starts at -1, so a button that was never set only plays sound effect 0 when clicked.
 */
using UnityEngine;

public class btn_skillInfo : MonoBehaviour {
	
	public int skill_no = -1;
	
	void OnMouseDown () {
		if(skill_no == -1){
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
		}else{
			string title =TableData.SkillTable[skill_no].name;
			string info =TableData.SkillTable[skill_no].info;
			
			StaticData_Common.create_popup_info(title,info,"","","");
		}
	}
	
	public void set(int no){
		
		skill_no = no;
		
		if(no == -1){
			transform.FindChild("text").GetComponent<string_data>().data = "";
		}else{
			transform.FindChild("text").GetComponent<string_data>().data = TableData.SkillTable[skill_no].name;
		}
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
