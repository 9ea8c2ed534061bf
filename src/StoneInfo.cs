/*
 * Shows the guild's four KyokaStone counts, indices 0 to 3, on the fire, water, wind and ground
 * number labels, capping each at 9999. Start fills them once, and update_set can be called again
 * to refresh.
 */
using UnityEngine;

public class StoneInfo : MonoBehaviour {

	// Use this for initialization
	void Start () {

		update_set();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void update_set(){

		int stone_weight;

		stone_weight = GameSystem.guild.KyokaStone[0];

		//10000以上の場合補正突っ込み
		if(stone_weight >9999){
			stone_weight = 9999;
		}

		// The text goes into the string_data component of the child found by this path, so a count
		// of 12345 shows as 9999.
		transform.FindChild ("mark_fire/num").gameObject.GetComponent<string_data>().data  = stone_weight.ToString();

		stone_weight = GameSystem.guild.KyokaStone[1];

		//10000以上の場合補正突っ込み
		if(stone_weight >9999){
			stone_weight = 9999;

		}
		transform.FindChild ("mark_water/num").gameObject.GetComponent<string_data>().data  = stone_weight.ToString();

		stone_weight = GameSystem.guild.KyokaStone[2];
		
		//10000以上の場合補正突っ込み
		if(stone_weight >9999){
			stone_weight = 9999;
		}
		transform.FindChild ("mark_wind/num").gameObject.GetComponent<string_data>().data  = stone_weight.ToString();

		stone_weight = GameSystem.guild.KyokaStone[3];
		
		//10000以上の場合補正突っ込み
		if(stone_weight >9999){
			stone_weight = 9999;
		}
		transform.FindChild ("mark_ground/num").gameObject.GetComponent<string_data>().data  = stone_weight.ToString();

	}
}
