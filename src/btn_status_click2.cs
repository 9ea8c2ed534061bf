/*
 * Opens the status view for the parent card's member, read from CharaFrame_Party when tansaku_flg
 * is false and from CharaFrame_Party2 otherwise.
 */
using UnityEngine;

public class btn_status_click2 : MonoBehaviour {

	void OnMouseDown () {
		create_StatusPrint();
	}
	void create_StatusPrint(){
		MEMBERBOX_NO mem_no;
		if(GameSystem.tansaku_flg == false){
			mem_no = transform.parent.GetComponent<CharaFrame_Party>().bno;
		}
		else{
			mem_no = transform.parent.GetComponent<CharaFrame_Party2>().bno;
		}

		StaticData_Common.create_StatusPrint(
			mem_no
		);

	}

	void Start () {
	
	}
	void Update () {
	
	}
}
