/*
 * Controls the opening sequence with black_fade_off. Start saves the bgm_manager volume, sets it
 * to 1 and copies the matching table value into this AudioSource. A click after timing passes
 * end_no saves, loads Town and restores the music volume. An earlier click skips the current fade.
 */
using UnityEngine;

public class op_system : MonoBehaviour {

	public int end_no;

	public static GameObject now_obj=null;

	int vl_no=0;

	GameObject tar;

	void OnMouseDown(){
		if(end_no<black_fade_off.timing){
			GameSystem.opning_flg=1;

			Userdata.Save_ETC6();
			StaticData_Common.fade_sys.scene_change_on("Town",false);

			tar.GetComponent<bgm_manager>().stop_audio();
			tar.GetComponent<bgm_manager>().volume_set(vl_no);
		}else{
			// An alpha of zero makes black_fade_off advance timing on its next Update.
			now_obj.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0,0);
		}
	}
	// Use this for initialization
	void Start () {
		
		tar=GameObject.Find("GameSystem/bgm_manager");
		vl_no=tar.GetComponent<bgm_manager>().volume;
		tar.GetComponent<bgm_manager>().volume_set(1);
		GetComponent<AudioSource>().volume=tar.GetComponent<bgm_manager>().volume_table[tar.GetComponent<bgm_manager>().volume];

		Debug.Log(Application.targetFrameRate.ToString());
	}

	// Update is called once per frame
	void Update () {
	
	}
}
