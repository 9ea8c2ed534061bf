using UnityEngine;

/// <summary>
/// Claims the reward of the parent RewardFrame.
/// </summary>
public class RewardGet_Btn : MonoBehaviour {
	void OnMouseDown(){
		int no = this.transform.parent.GetComponent<RewardFrame> ().no;
		// The reward is granted before the flag is set and the data saved.
		TableData.RewardTable [no].exec( TableData.RewardTable [no].e_param );
		// 完了にしちゃう
		GameSystem.guild.Rewords_Clear_Flgs[no] = 1;
		// セーブ
		Userdata.Save ();
		// リロード
		GameSystem.ListObj.GetComponent<List> ().page_store ("Reward");
		// The page is stored before the list is rebuilt so page_update can return to it.
		GameSystem.ListObj.GetComponent<List> ().make_Rewards ("Reward");
		GameSystem.ListObj.GetComponent<List> ().page_update ();
	}
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
