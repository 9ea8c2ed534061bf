/*
 * Shows one of four small party-slot cards: set loads party entry p_no into box_no and draws the
 * member's art, or a black empty plate when its no is -1. A click opens that member's status, or
 * with click_to_page set turns the List to the member's page; unset drops the member from the
 * party. CharaSelect.MiniUpdate re-runs set on all four cards.
 */
using UnityEngine;

public class CharaFrame_Mini : MonoBehaviour {

	public int p_no;
	public MEMBERBOX_NO box_no;
	void OnMouseDown () {
	if(!click_to_page){
		//何も入っていないプレートはクリックしても何もおこらない
		if(box_no.no != -1){
			create_StatusPrint();
		}
		return ;
		}

		int E_no = GameObject.Find("List").GetComponent<List>().now_page;
		GameObject.Find("List").GetComponent<List>().jumppage(box_no.no);
		// Sound 1 plays only when jumppage really moved the list, judged by comparing now_page
		// before and after.
		if(E_no != GameObject.Find("List").GetComponent<List>().now_page){
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
		}
	}
	public bool click_to_page;
	public void unset(){
		for(int i = 0;i < 4;i++){
			if(GameSystem.guild.PartyMember[i] == box_no){
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
				// The member is handed back through MemberPut first, then the slot is marked empty
				// with -1 and the minis and list page are redrawn.
				GameSystem.guild.MemberPut(
				GameSystem.guild.Member_Box[box_no.no].Member.BaseParam.No);
				GameSystem.guild.PartyMember[i].no = -1;
				CharaSelect.MiniUpdate();

				GameSystem.ListObj.GetComponent<List>().page_update();
				return;
			}
		}
		}
	public void set(){

		box_no = GameSystem.guild.PartyMember[p_no];
		if(box_no.no == -1){
			transform.FindChild("chara").gameObject.SetActive(false);
			transform.FindChild("back").gameObject.SetActive(false);
			transform.FindChild("frame").gameObject.SetActive(false);
			transform.FindChild("batsumark").gameObject.SetActive(false);
			transform.FindChild("blackback").gameObject.SetActive(true);

			return;
		}
		transform.FindChild("chara").gameObject.SetActive(true);
		transform.FindChild("back").gameObject.SetActive(true);
		transform.FindChild("frame").gameObject.SetActive(true);
		transform.FindChild("batsumark").gameObject.SetActive(true);
		transform.FindChild("blackback").gameObject.SetActive(false);

		// The removal cross is kept only in the CharaSelectParty scene.
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "CharaSelectParty"){
			transform.FindChild("batsumark").gameObject.SetActive(false);
		}


		MemberParam mem = GameSystem.guild.Member_Box[(int)box_no].Member;
		transform.FindChild("chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)mem.BaseParam.No];
		transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(mem.BattleParam.Element, mem.BaseParam.No);
		transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame(mem.BattleParam.Element, mem.BaseParam.No);
	}

	void create_StatusPrint(){
		StaticData_Common.create_StatusPrint(
			box_no
		);
	}
	void Start () {
		set();
	}

	void Update () {
	
	}
}
