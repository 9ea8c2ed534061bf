/*
 * Opens the cost popup for the currently selected member when tapped. create_cosnt_popup loads the
 * cost_pop_up prefab from Resources, spawns it at (0, 0, -5) and fills it through Cost_PopUp.set.
 */
using UnityEngine;

public class Cost_Btn : MonoBehaviour {
	void OnMouseDown()
	{
		create_cosnt_popup (GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member);
		GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se(1);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	}		
	public static void create_cosnt_popup(MemberParam mem){
		// コストポップアップ
		Vector3 pos = new Vector3(0, 0, -5);
		Quaternion qua = new Quaternion(0,0,0,0);
		GameObject pObj  = (GameObject)Resources.Load("Infinity/prefab/cost_pop_up");
		GameObject pop_up   = (GameObject) Instantiate(pObj, pos, qua);
		pop_up.GetComponent<Cost_PopUp> ().set (mem);
	}
}
