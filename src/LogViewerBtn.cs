/*
 * Toggles the LogViewer child on click and keeps its state in a static flag, so a newly loaded
 * button shows or hides the viewer as last left. Start allocates the shared 200-entry history
 * once, filled with empty strings, which LogViewer.put needs to find free slots.
 */
using System;
using UnityEngine;

public class LogViewerBtn : MonoBehaviour {

	static bool logview_flg;

	// Use this for initialization
	void Start () {
		if(LogViewer.init_flg == false)
		{
			LogViewer.logstore = new String[200];
			for(int i=0;i<LogViewer.logstore.Length;i++){ LogViewer.logstore[i] = string.Empty; }
			LogViewer.init_flg = true;
		}
		if(logview_flg == true)
		{
			transform.FindChild("LogViewer").gameObject.SetActive(true);
		}
		else
		{
			transform.FindChild("LogViewer").gameObject.SetActive(false);
		}
	}

	void OnMouseDown(){
		if(transform.FindChild("LogViewer").gameObject.activeInHierarchy == true)
		{
			transform.FindChild("LogViewer").gameObject.SetActive(false);
			logview_flg = false;
		}
		else
		{
			transform.FindChild("LogViewer").gameObject.SetActive(true);
			logview_flg = true;
		}
		GameObject.Find ("GameSystem").GetComponent<GameSystem>().play_se((int)SE_LIST.BUTTON_OR_COST);
	}

	/// <summary>
	/// Instantiates a separate LogViewer prefab at z -5 and draws it from the newest entry.
	/// </summary>
	public void create_cosnt_popup(){
		Vector3 posi = new Vector3(0,0,-5);
		Quaternion rot = new Quaternion(0,0,0,0);
		
		GameObject logviewer =  (GameObject)Resources.Load ("Infinity/prefab/Room/LogViewer");
		
		GameObject child = (GameObject)Instantiate (logviewer, posi , rot );
		Debug.Log( transform.parent.parent );
		child.name = "LogViewer";
		child.GetComponent<LogViewer>().set();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
