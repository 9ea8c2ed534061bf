/*
 * Draws one row of the reward list for the reward index given to set. A received reward shows its
 * reward_clear mark. An unreceived one shows the get button only when the table's judge check
 * passes. The description is split over two text lines, with the reward text below them.
 */
using UnityEngine;

public class RewardFrame : MonoBehaviour {
	public int no;
	// 直接代入用
	public void set (int n)
	{
		no = n;
		// The button starts hidden on each call, so a row that is set again does not keep a button
		// from an earlier reward.
		this.transform.FindChild ("getbtn").gameObject.SetActive (false);
		// 報酬受取済み
		if (GameSystem.guild.Rewords_Clear_Flgs [no] == 1) {
			// 報酬獲得済み！
			this.transform.FindChild("reward_clear").gameObject.SetActive(true);
		} else {
			// 報酬未獲得
			this.transform.FindChild("reward_clear").gameObject.SetActive(false);
			// クリア条件をチェック
			if (TableData.RewardTable [no].judge( TableData.RewardTable [no].j_param)) {
				// クリアしてる
				this.transform.FindChild("getbtn").gameObject.SetActive(true);
			}
		}
		string info1, info2;
		info1 = info2 = string.Empty;
		// StringInGameObject divides the info text between info1 and info2, with 15 as its size
		// argument.
		StaticData_Common.StringInGameObject (TableData.RewardTable [no].info, 15, ref info1, ref info2);
		this.transform.FindChild ("info1").GetComponent<string_data> ().data = info1;
		this.transform.FindChild ("info2").GetComponent<string_data> ().data = info2;
		this.transform.FindChild ("reward").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (36,string.Empty,string.Empty) + TableData.RewardTable [no].reward_info;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
