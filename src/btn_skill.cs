using UnityEngine;

public class btn_skill : MonoBehaviour {

	public string scene_name;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Switches the screen to the skill list and rebuilds that list.
	/// </summary>
	void OnMouseDown(){
		GameObject.Find ("ItemsSystem").GetComponent<ItemsSystem> ().chara_flg = false;
		GameSystem.ListObj.GetComponent<List> ().make_GetSkillBox (scene_name);
		GameObject.Find ("GameSystem").GetComponent<GameSystem> ().play_se (1);
	}
}
