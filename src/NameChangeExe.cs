/*
 * Applies the typed name to the selected guild member. The text must be 1 to 8 characters;
 * otherwise the popup closes with an error message and a cancel sound. On success it updates the
 * member's name and the on-screen label, saves and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class NameChangeExe : MonoBehaviour {

    public Text input_text;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {

        if (input_text.text.Length > 8)
        {
            Destroy(this.transform.parent.gameObject);
            StaticData_Common.create_popup_info("8文字以内です", string.Empty, string.Empty, string.Empty, string.Empty);
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_CANCEL);
            return;
        }
        if (input_text.text.Length <= 0)
        {
			Destroy(this.transform.parent.gameObject);
			StaticData_Common.create_popup_info("1文字以上必要です", string.Empty, string.Empty, string.Empty, string.Empty);
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_CANCEL);
			return;
        }
		// Indexes Member_Box with GameSystem.SelectMember.no, so a member must have been selected
		// first; Awake leaves it at -1.
		MemberParam chara = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
		chara.BaseParam.Name = input_text.text;
		GameObject.Find ("label_name/text").GetComponent<string_data>().data = chara.BaseParam.Name;
		Userdata.Save ();
		StaticData_Common.create_popup_info("名前を変更しました", string.Empty, string.Empty, string.Empty, string.Empty);
        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.CHANGE_QUALITY_TOWER);
		Destroy(this.transform.parent.gameObject);
	}
}
