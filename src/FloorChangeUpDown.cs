/*
 * Steps the picked floor up or down by one, by up_flg, plays sound 2 on a step or sound 0 on
 * refusal, and redraws the floor label.
 */
using UnityEngine;

public class FloorChangeUpDown : MonoBehaviour {

	public bool up_flg;

	void OnMouseDown () {

		// Going up stops past MaxFloor + 1 unless debug_mode is on: with MaxFloor 5, 6 is
		// reachable but 7 is not.
		if(up_flg == true){

			//開放されていない階層は入力できないようにする
			if(GameObject.Find("FloorChangeSystem").GetComponent<FloorChangeSystem>().target_floor + 1 >
			   GameSystem.guild.MaxFloor + 1 && GameSystem.debug_mode == false){
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
				}
			else{
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(2);
				GameObject.Find("FloorChangeSystem").GetComponent<FloorChangeSystem>().target_floor++;
				}
		}
		else{
			// Floor 1 is the lowest, since from 1 the test 1 - 1 <= 0 refuses.
			if(GameObject.Find("FloorChangeSystem").GetComponent<FloorChangeSystem>().target_floor - 1 <= 0){
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
				}
			else{
				GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(2);
				GameObject.Find("FloorChangeSystem").GetComponent<FloorChangeSystem>().target_floor--;
				}
		}
		// The label is redrawn after every click, accepted or not, as the number followed by
		// common message 14.
		GameObject.Find("floor/text").GetComponent<string_data>().data =
			GameSystem.jtext.numeric_changer(GameObject.Find("FloorChangeSystem").GetComponent<FloorChangeSystem>().target_floor.ToString()) +
			GameSystem.jtext.get_common_msg(14) ;

	}
	void Start () {
		GameObject.Find("floor/text").GetComponent<string_data>().data =
			GameSystem.jtext.numeric_changer(GameSystem.guild.NowFloor.ToString()) +
			GameSystem.jtext.get_common_msg(14) ;
	}
	void Update () {

	}
}
