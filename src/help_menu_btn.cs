using UnityEngine;

/// <summary>
/// Help menu entry that jumps to page no.
/// </summary>
public class help_menu_btn : MonoBehaviour {
	
	public int no;
	
	void OnMouseDown(){
		
		// no must be a valid index into Help_Image.
		help_system.jump_page(no);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
