/*
 * On entering the reward screen, refreshes the list page, then checks rewards 0 to 32. It shows an
 * info popup if any unreceived reward already meets its condition.
 */
using UnityEngine;

public class RewardSystem : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GameSystem.ListObj.GetComponent<List>().page_update();
		for (int i=0; i<33; i++) {
			// クリアフラグが0のものにつき、クリアしてたら次に進むのを促す
			if (GameSystem.guild.Rewords_Clear_Flgs [i] == 0 && TableData.RewardTable [i].judge( TableData.RewardTable [i].j_param)) {
				string text = GameSystem.jtext.get_common_msg (38,string.Empty,string.Empty);
				StaticData_Common.create_popup_info (text, string.Empty, string.Empty, string.Empty, string.Empty);
				// The break limits this to a single popup, however many rewards are ready.
				break;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
