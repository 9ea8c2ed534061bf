/*
 * Static paging for the help screen's 13 images. next_page and pre_page wrap between pages 0 and
 * 12. jump_page records the page, swaps the sprite on help_system/image and plays sound effect 1.
 */
using UnityEngine;

public class help_system : MonoBehaviour {
	
	public static string pre_SceneName = null;
	public static string sub_name;
	public static int now_page;
	public static int page_min;
	
	public static void next_page(){
		
		// The page count 13 here must match the 12 in pre_page and the length of Help_Image.
		if(now_page+1 >= 13){
			jump_page(0);
		}else{
			jump_page(now_page+1);
		}
	}
	
	public static void pre_page(){
		
		if(now_page-1 < 0 ){
			jump_page(12);
		}else{
			jump_page(now_page-1);
		}
	}
	
	public static void jump_page(int no){
		now_page = no;
		
		GameObject.Find("help_system/image").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Help_Image[no];
		
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
	}
	
	// Use this for initialization
	void Start () {
		// Only an empty name returns early, leaving the back button and the page state as they
		// were. A null name passes this check.
		if(pre_SceneName == string.Empty)return;
		
		GameObject.Find("MainCamera/modoru").GetComponent<ChangeScene>().scene_name = pre_SceneName;
		
		now_page = 0;
		page_min = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
