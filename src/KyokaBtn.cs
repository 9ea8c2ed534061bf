/*
 * Records the parent card's member as SelectMember, turns the List off, stores its page under
 * CharaSelectParty, then fades to StatusCustom.
 */
using UnityEngine;

public class KyokaBtn : MonoBehaviour {

	void OnMouseDown () {

		GameSystem.SelectMember=transform.parent.GetComponent<CharaFrame_Party>().bno ;

		GameSystem.ListObj.GetComponent<List>().ListOff();
		GameSystem.ListObj.GetComponent<List>().page_store("CharaSelectParty");

		StaticData_Common.fade_sys.scene_change_on("StatusCustom",false);


		}
	void Start () {
	
	}
	void Update () {
	
	}
}
