/*
 * Opens the status view for the member box whose number is stored in BoxNo when tapped.
 */
using UnityEngine;

public class btn_status_open : MonoBehaviour {
	public int BoxNo;

	void OnMouseDown()
	{
		create_StatusPrint ();
	}
	void create_StatusPrint()
	{
		StaticData_Common.create_StatusPrint ((MEMBERBOX_NO)BoxNo);
	}
}
