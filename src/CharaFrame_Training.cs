/*
 * Drives one member card in the training list. set stores the member box number and styles the
 * card: it is dimmed when the member is in the party or its count is zero, it shows a training
 * mark, and its count is capped at 99. A click on a card that is neither in the party nor at zero
 * count opens the training popup and hands it the box number, which TrainingSystem keeps for the
 * later popups.
 */
using UnityEngine;

public class CharaFrame_Training : MonoBehaviour {

	public MEMBERBOX_NO bno;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the translucent number backing shown exactly when the number is shown.
		transform.FindChild ("num_frame_alfa").gameObject.SetActive (transform.FindChild ("num").gameObject.activeSelf);
	}

	void OnMouseDown() {

		// 編成を選択した時
		if( in_party_check() == true){
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return;
		}

		// 食われた者を選択した時。
		if (GameSystem.guild.Member_Box [bno.no].Member_Num <= 0) {
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
			return;
		} 


		create_Popup_Training ();

	}




	void create_Popup_Training() {
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
		// ポップアップ生成
		Quaternion qua = new Quaternion (0f, 0f, 0f, 0f);
		GameObject res = (GameObject)Resources.Load ("Infinity/prefab/PopUpTraining");
		GameObject instance = (GameObject)Instantiate (res, new Vector3 (0, 0, -3), qua);
		
		instance.GetComponent<TrainingSystem> ().set ( bno );
	}

	/// <summary>
	/// True when bno occupies any of the four party slots.
	/// </summary>
	bool in_party_check() {
		for (int i = 0; i < 4; i++) {
			if( GameSystem.guild.PartyMember[i] == bno ){
				return true;
			}
		}

		// ここでは編成選択不可を判定
		return false;

	}

	public void set( MemberParam mem , MEMBERBOX_NO n ) {
		bno = n;
		// 編成者フレームのアルファ
		if (in_party_check () == true) {
			transform.FindChild("frame_alfa").gameObject.SetActive( true );
		} else {
			transform.FindChild("frame_alfa").gameObject.SetActive( false );
		}
		// 画像
		transform.FindChild("chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)mem.BaseParam.No];

		// 修練中のマーク
		if (GameSystem.guild.Member_Box [bno.no].training.onoff == 0) {
			transform.FindChild("training_mark").gameObject.SetActive( false );
		} else {
			transform.FindChild("training_mark").gameObject.SetActive( true );
		}
		// 背景
		transform.FindChild("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack( mem.BattleParam.Element, mem.BaseParam.No );
		// 枠
		transform.FindChild("frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame( mem.BattleParam.Element , mem.BaseParam.No );
		// 数字
		transform.FindChild("num").gameObject.SetActive( true );
		int num = GameSystem.guild.Member_Box [bno.no].Member_Num;
		// This is a display cap only: a count of 150 is shown as 99, and the stored count is
		// unchanged.
		if (num > 99) {
			num = 99;
		}
		transform.FindChild("num").GetComponent<string_data>().data = GameSystem.jtext.numeric_changer(num.ToString() );
		
		// 数字が０のとき画像を暗く
		if (num <= 0) {
			// Runs after the party check, so it can only add dimming and never remove it.
			transform.FindChild ("frame_alfa").gameObject.SetActive (true);
		}

		transform.FindChild ("name/name_text").GetComponent<string_data> ().data = mem.BaseParam.Name;

	}

	public void select_check() {
		
	}
}
