using UnityEngine;

public class btn_status_selectmember : MonoBehaviour {
	
	void OnMouseDown(){	
		create_StatusPrint();
	}
	
	/// <summary>
	/// Opens the status view for whichever member GameSystem.SelectMember holds at click time.
	/// </summary>
	void create_StatusPrint(){
		MEMBERBOX_NO mno = GameSystem.SelectMember;
		
		StaticData_Common.create_StatusPrint(mno);

	}
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
