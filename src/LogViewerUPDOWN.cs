/*
 * Scroll button for the parent LogViewer. With up_flg it hides one more newest entry, up to 200;
 * otherwise it hides one fewer, down to 0. It then redraws and plays a click, or plays a cancel
 * sound at the limit.
 */
using UnityEngine;

public class LogViewerUPDOWN : MonoBehaviour {

	public bool up_flg;

	void OnMouseDown () {
		if(up_flg == true)
		{ // 上
			if(GetComponentInParent<LogViewer> ().skip_cnt < 200)
			{
				GetComponentInParent<LogViewer> ().skip_cnt ++;
				GetComponentInParent<LogViewer> ().print_reset ();
				GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_OR_COST);
			} else {
				GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_CANCEL);
			}
		}
		else
		{ // 下
			if(GetComponentInParent<LogViewer> ().skip_cnt >= 1)
			{
				GetComponentInParent<LogViewer> ().skip_cnt --;
				GetComponentInParent<LogViewer> ().print_reset ();
				GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_OR_COST);
			} else {
				GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_CANCEL);
			}
		}
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
