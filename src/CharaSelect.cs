/*
 * Keeps static references to the four mini party cards so any roster card can redraw them all with
 * MiniUpdate. On start it refreshes the List page.
 */
using UnityEngine;

public class CharaSelect : MonoBehaviour {

	public static GameObject[] mini;
	public static void MiniUpdate(){
		for (int i = 0; i < 4; i++)	{
			mini[i]. GetComponent<CharaFrame_Mini>().set();
			}
	}

	void Start () {
		GameSystem.ListObj.GetComponent<List>().page_update();
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "CharaSelectParty"){
			if(GameSystem.tansaku_flg){
				transform.FindChild("modoru").gameObject.SetActive(true);
				transform.FindChild("modoru").GetComponent<ChangeScene>().scene_name = "room";
				}
			// mini is filled only in the CharaSelectParty scene, and MiniUpdate relies on it and
			// on each found object carrying CharaFrame_Mini.
			mini = new GameObject[4];
			mini[0] = GameObject.Find("partyArea/CharaFrame_Mini1");
			mini[1] = GameObject.Find("partyArea/CharaFrame_Mini2");
			mini[2] = GameObject.Find("partyArea/CharaFrame_Mini3");
			mini[3] = GameObject.Find("partyArea/CharaFrame_Mini4");

			MiniUpdate();
			}
			}
	void Update () {
	
	}
}
