/*
 * Scales the HP bar to its parent unit's current-to-base HP ratio. Only bars with FrontFlg set are
 * resized.
 */
using UnityEngine;

public class Enemy_hp : MonoBehaviour {
	public GameObject target;
	public bool FrontFlg;

	public void hp_update () {
		if (target == null) return;
		if (FrontFlg) {
			if (!target.GetComponent<Unit> ().MorE) {
				// Enemy bars are 1.5 wide at full HP, so 30 of 60 HP gives 0.75. Player bars use
				// width 1.8 and height 1.2.
				transform.localScale = new Vector3 ((float)target.GetComponent<Unit> ().get_BattleParam().HP / (float)target.GetComponent<Unit> ().get_BaseParam().HP * 1.5f, 1, 1);
			} else {
				transform.localScale = new Vector3 ((float)target.GetComponent<Unit> ().get_BattleParam().HP / (float)target.GetComponent<Unit> ().get_BaseParam().HP * 1.8f, 1.2f, 1);
			}
		}
	}
	void Awake () {
		target = transform.parent.gameObject;
	}
	void Start () {
		
	}
	void Update () {
	
	}
}
