/*
 * Draws a shared 200-entry message history, allocated by LogViewerBtn, as text objects with the
 * newest at the bottom, up to line_max lines. skip_cnt hides that many newest entries, and
 * LogViewerUPDOWN changes it to scroll back. Each redraw destroys the existing child texts and
 * instantiates fresh ones.
 */
using System;
using UnityEngine;

public class LogViewer : MonoBehaviour 
{
	public static bool init_flg;
	public static String[] logstore = null;
	public int skip_cnt;
	public int line_max = 22;

	#region MonoBehaviour
	void Start () {

		skip_cnt = 0;
		print_reset ();
	}
	
	void Update () {
	}
	#endregion MonoBehaviour

	#region ログビューワ更新処理
	/// <summary>
	/// Fills the first empty slot; when none is empty, shifts everything up one and writes the last
	/// slot. It then jumps back to the newest view.
	/// </summary>
	public void put(String text)
	{
		bool comp = false;
		
		for(int i=0;i<logstore.Length;i++)
		{
			if(logstore[i] == string.Empty)
			{
				logstore[i] = text;
				comp = true;
				break;
			}
		}
		
		if(comp == false)
		{
			for(int i=0;i<logstore.Length-1;i++){ logstore[i] = logstore[i+1]; }
			logstore[logstore.Length-1] = text;
		}

		skip_cnt = 0;
		print_reset ();
	}

	public void set(){
		skip_cnt = 0;
		print ();
	}
	#endregion ログビューワ更新処理

	#region ログ表示
	public void print_reset(){
		string_data[] already_disp = this.GetComponentsInChildren<string_data>();
		foreach( string_data disp in already_disp)
		{ Destroy(disp.gameObject); }

		print ();
	}
	
	public void print(){

		float posi_x = -8.54f;		//x軸
		float posi_y = -4f;		//y軸
		float line_margin = 0.4f;
		
		int disp_line = 0;
		int skipped = 0;
		
		// Walks from the array's end, so newer filled entries come first; empty slots are skipped
		// and do not count toward skip_cnt.
		for(int i=logstore.Length-1;i>=0;i--)
		{
			if(logstore[i] != string.Empty)
			{
				if(skipped < skip_cnt)
				{ skipped ++; continue; }

				create_text(disp_line, "line"+disp_line, logstore[i],
				            new Vector3(posi_x,posi_y+(line_margin*disp_line)));
				disp_line++;
				if(disp_line >= line_max)
				{
					break;
				}
			}
			
		}
		
	}
	
	private void create_text( int line , String name , String text , Vector3 posi )
	{
		
		Quaternion rot = new Quaternion(0,0,0,0);
		GameObject item_pref_chara =  (GameObject)Resources.Load ("Common/prefab/text");
		
		GameObject Test = (GameObject)Instantiate (item_pref_chara, posi , rot );
		Test.GetComponent<string_data>().sortinglayer = 11;
		Test.GetComponent<string_data>().data = text;
		Test.GetComponent<string_data>().scale = 0.35f;
		Test.GetComponent<string_data>().set_posi = 1;
		Test.name = ( "line" + line );
		
		Test.transform.SetParent(this.transform);

	}
	#endregion ログ表示
}
