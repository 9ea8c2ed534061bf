/*
 * Builds the floor label once, at Start, by writing into the string_data of the child named
 * "text". In exploration, non-normal towers use message 62 and normal towers use message 61;
 * outside exploration, only the guild's NowFloor is shown. Every variant ends with message 14.
 */
using UnityEngine;

public class NowFloor : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(GameSystem.tansaku_flg){
			if(GameSystem.Tower.tower_type!=ConstData.TOWER_TYPE.NORMAL){
				// small_now_kaiso gets one added before display, so a stored 0 shows as 1.
				transform.FindChild("text").GetComponent<string_data>().data
				=GameSystem.jtext.get_common_msg(62)
				+GameSystem.jtext.numeric_changer((GameSystem.Tower.small_now_kaiso+1).ToString())
				+GameSystem.jtext.get_common_msg(14);
			}else{
				transform.FindChild("text").GetComponent<string_data>().data
				=GameSystem.jtext.get_common_msg(61)
				+GameSystem.jtext.numeric_changer(GameSystem.Tower.nowfloor_get().ToString())
				+GameSystem.jtext.get_common_msg(14);
			}
		}else{
			transform.FindChild("text").GetComponent<string_data>().data
			=GameSystem.jtext.numeric_changer(GameSystem.guild.NowFloor.ToString())
			+GameSystem.jtext.get_common_msg(14);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
