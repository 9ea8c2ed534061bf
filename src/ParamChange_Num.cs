/*
 * One selectable option: a click sends num to the parent's ParamChange, and param_check shows the
 * "check" child only when its value equals num.
 */
using UnityEngine;

public class ParamChange_Num : MonoBehaviour {

	public int num;	// 配番


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnMouseDown() {
		this.transform.parent.gameObject.GetComponent<ParamChange>().param_change(num);
	}


	public void  param_check(int param) {
		if (param == num) {
			SelectOn();
		}
		else {
			SelectOff();
		}
	}


	public void SelectOn() {
		this.transform.FindChild("check").gameObject.SetActive(true);
	}


	public void SelectOff() {
		this.transform.FindChild("check").gameObject.SetActive(false);
	}


	void Awake() {
		// Starts unchecked until param_check runs.
		SelectOff();
	}
}
