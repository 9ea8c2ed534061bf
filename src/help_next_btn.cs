using UnityEngine;

/// <summary>
/// Help arrow; next chooses the forward direction, otherwise backward.
/// </summary>
public class help_next_btn : MonoBehaviour {

	public bool next;
	
	void OnMouseDown(){
		if(next){
			// Paging wraps at both ends, handled in help_system.
			help_system.next_page();
		}else{
			help_system.pre_page();
		}
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
