using UnityEngine;

public class AbilityChange_destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown() {
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
		// Closes the ability popup by its instance name, which is set when it is created.
		Destroy (GameObject.Find ("AbilityChange_Popup"));
	
	}


}
