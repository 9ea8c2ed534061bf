/*
 * Turns the List to the next page on click, and each frame sits 0.55 units right of and above the
 * text_page sibling.
 */
using UnityEngine;

public class CharaSelect_next : MonoBehaviour {

	void OnMouseDown () {
		GameObject.Find("List").GetComponent<List>().next_page();
		}
	void Start () {
	
	}
	void Update () {
		transform.position = new Vector3(transform.parent.FindChild("text_page").position.x + 0.55f,transform.parent.FindChild("text_page").position.y + 0.55f,0);
	}
}
