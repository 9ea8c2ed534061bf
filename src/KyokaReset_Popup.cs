/*
 * Prepares the reinforcement reset popup. set finds the member's highest stat, with HP counted at
 * a fifth, then stores its index in max_yoso and the amount to keep in max_d. KyokaReset_exe reads
 * both statics, so set must run first.
 */
using UnityEngine;

public class KyokaReset_Popup : MonoBehaviour {

	static public int max_d = 0;
	static public int max_yoso;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void set() {
		MemberParam mem = GameSystem.guild.Member_Box [TrainingSystem.no.no].Member;
		transform.FindChild ("Chara/chara").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_Image[(int)mem.BaseParam.No];
		transform.FindChild ("Chara/back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack( mem.BaseParam.Element ,  mem.BaseParam.No );
		transform.FindChild ("Chara/frame").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBackFrame( mem.BaseParam.Element ,  mem.BaseParam.No );

		int[] a = new int[6];
		a [0] = mem.BaseParam.AT;
		a [1] = mem.BaseParam.DF;
		a [2] = mem.BaseParam.AGI;
		a [3] = mem.BaseParam.DEX;
		a [4] = mem.BaseParam.INT;
		// HP is divided by 5 so that it compares on the same scale as the other stats.
		a [5] = mem.BaseParam.HP / 5;
		max_d = a[0];
		max_yoso = 0;
		for (int i = 1; i < 6; i++) {
			// The strict comparison keeps the earlier stat when two stats tie.
			if (max_d < a[i]) {
				max_d=a[i];
				max_yoso=i;
			}
		}
		float percent = (float)GameSystem.guild.Member_Box [TrainingSystem.no.no].Member.BaseParam.Kyoka_Num / 1000f;
		// The kept amount is the stat times Kyoka_Num per thousand, truncated: AT 120 with
		// Kyoka_Num 250 gives 120 * 0.25 = 30.
		max_d = (int)( a[max_yoso] * percent );

		switch (max_yoso) {
		case 0:
			transform.FindChild ("text2").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (48, "AT", max_d.ToString ());
			break;
		case 1:
			transform.FindChild ("text2").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (48, "DF", max_d.ToString ());
			break;
		case 2:
			transform.FindChild ("text2").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (48, "AGI", max_d.ToString ());
			break;
		case 3:
			transform.FindChild ("text2").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (48, "DEX", max_d.ToString ());
			break;
		case 4:
			transform.FindChild ("text2").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (48, "INT", max_d.ToString ());
			break;
		case 5:
			// Scales the fifth back to HP. HP 800 gives 160, which becomes 40 at Kyoka_Num 250,
			// and is then shown and later added as 200.
			max_d *= 5;
			transform.FindChild ("text2").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (48, "HP", max_d.ToString ());
			break;
		}
	
		transform.FindChild ("text1").GetComponent<string_data> ().data = GameSystem.jtext.get_common_msg (50);

	}



}
