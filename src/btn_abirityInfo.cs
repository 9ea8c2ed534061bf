/*
 * Shows one ability on a tappable label. set stores the ability index and writes its name into the
 * child "text" string_data. A click opens an info popup titled with the name plus a rank suffix.
 * An index of -1 marks an empty slot: it shows no text and a click only plays sound effect 0.
 */
using UnityEngine;

public class btn_abirityInfo : MonoBehaviour {
	
	public int abirity_no;
	
	void OnMouseDown () {
		if(abirity_no == -1){
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
		}else{
			string rank_str = "";
			// Ranks 1 to 4 and 0 each get a suffix from common message 60. Any other rank leaves
			// rank_str empty, so the title is the bare name.
			switch(TableData.AbilityTable[abirity_no].rank){
			case 1: rank_str = GameSystem.jtext.get_common_msg(60, "N"); break;
			case 2: rank_str = GameSystem.jtext.get_common_msg(60, "R"); break;
			case 3: rank_str = GameSystem.jtext.get_common_msg(60, "HR"); break;
			case 4: rank_str = GameSystem.jtext.get_common_msg(60, "SR"); break;
			case 0: rank_str = GameSystem.jtext.get_common_msg(60, "S"); break;
			}
		
			string title = TableData.AbilityTable[abirity_no].name + rank_str;
			string info = TableData.AbilityTable[abirity_no].info;
			
			StaticData_Common.create_popup_info(title,info,"","","");
		}
		
	}
	
	public void set(int no){
		
		abirity_no = no;
		
		if(no == -1){
			transform.FindChild("text").GetComponent<string_data>().data = "";
		}else{
			transform.FindChild("text").GetComponent<string_data>().data = TableData.AbilityTable[abirity_no].name;
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
