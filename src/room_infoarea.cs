/*
 * Alternates the info area between the stone panel and the kagi panel, refreshing whichever one is
 * shown; Start shows the stone panel first.
 */
using UnityEngine;
using UnityEngine.UI;

public class room_infoarea : MonoBehaviour {

	private int counter;
	private bool key_stone = true;

	private void proc() {

		if ( key_stone ) {
			transform.FindChild("stone").GetComponent<StoneInfo>().update_set();
			transform.FindChild("kagi").gameObject.SetActive(false);
			transform.FindChild("stone").gameObject.SetActive(true); 
		}
		else {
			transform.FindChild("kagi").GetComponent<KeyInfo>().update_set();
			transform.FindChild("kagi").gameObject.SetActive(true); 
			transform.FindChild("stone").gameObject.SetActive(false);
		}
	}

    // Use this for initialization
    void Start () {
		proc();
		counter= 0;
    }
	
    // Update is called once per frame
    void Update () {

		counter++;
		// counter must exceed targetFrameRate*3, so at 60 the panels swap every 181 frames.
		if ( counter > Application.targetFrameRate*3 ) {
			counter = 0;
			key_stone = !key_stone;
			proc();
		}
    }
}
