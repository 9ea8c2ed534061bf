/*
 * Shows battle and system messages in a four-line text area of 19 characters per line, scrolling
 * older lines up. Each shown line is copied into a 100-entry history and to the attached
 * LogViewer. LogWait, set after each message, counts down in Update only once the 180-frame hold
 * from LogStore_Reset has ended or a line has been stored. OnMouseDown swaps the log area for the
 * command area only when LogWait is 0; in auto mode a click only shortens the wait to 5.
 */
using System;
using UnityEngine;

public class LogSystem : MonoBehaviour  {
	private int LINE_NUM = 4;
	
	
	private int LINE_STRING_MAX = 19;

	private GameObject[] line;
	private int now_line;
	
	public int LogWait;

	private int fst_put_wait_timer = 180;
	public String[] LogStore;
	private int LogStore_MAX=100;
	private int NowLogStore;

	public LogViewer logviewer;

	void OnMouseDown () { 

		if(RoomSystem.AutoMode == true)
		{
			if(LogWait > 5)
			{ LogWait = 5; }
			return;
		}
		if(LogWait != 0)
			return;

		//コマンドメニューを開く
		RoomSystem.logArea.SetActive (false);
		RoomSystem.commandArea.SetActive (true);
	}

	/// <summary>
	/// Shifts every line up num times, blanking the bottom line each time, then moves now_line back
	/// by num.
	/// </summary>
	public void scroll(int num)
	{
		for(int j=0;j<num;j++)
		{
			for(int i=0;i<LINE_NUM-1;i++)
			{
				line[i].GetComponent<string_data>().data
					=  line[i+1].GetComponent<string_data>().data;
			}
			line[LINE_NUM-1].GetComponent<string_data>().data = string.Empty;
		}
		now_line -= num;
	}
	
	public void Log(String str,int type)//メイン文章を表示
	{


		int head_line = 0;
		
		if(type == (int)LOG_TYPE.SYSTEM_MSG)//システムメッセージ
		{

			if(str.Length > LINE_STRING_MAX*4)
			{
				line[0].GetComponent<string_data>().data= "LINE OVER";
				return;
			}
			now_line = 0;
			for(int i=0;i<LINE_NUM;i++)
			{
				line[i].GetComponent<string_data>().data = string.Empty;
			}
		}
		else if(type == (int)LOG_TYPE.BATTLE_MSG)//戦闘メッセージ
		{

			int cnt = (int)str.Length/LINE_STRING_MAX + 1;
			if(now_line + cnt >= LINE_NUM)
			{
				scroll(now_line + cnt - LINE_NUM);//スクロール
			}
			head_line = now_line;
		}
		
		
		int i_line=now_line;
		while(str.Length > LINE_STRING_MAX*(i_line-head_line+1))
		{ //一行に入りきらないとき

			line[i_line].GetComponent<string_data>().data
				= str.Substring(LINE_STRING_MAX*(i_line-head_line),LINE_STRING_MAX);

			LogStore_Put (line[i_line].GetComponent<string_data>().data);

			i_line++;
			now_line++;
		}

		line[i_line].GetComponent<string_data>().data = str.Substring(LINE_STRING_MAX*(i_line-head_line),str.Length-LINE_STRING_MAX*(i_line-head_line));
		LogStore_Put (line[i_line].GetComponent<string_data>().data);
		
		now_line++;
		// With the Userdata.LogWait of 3 set in GameSystem.Awake, this is 30 frames.
		LogWait = Userdata.LogWait*5+15;
		//LOGの表示をおくらせる。
	}

	public void LogStore_Reset(){
		for(int i=0;i<LogStore_MAX;i++){ LogStore [i] = string.Empty; }
		NowLogStore=0;

		now_line = 0;
		for(int i=0;i<LINE_NUM;i++)
		{ line[i].GetComponent<string_data>().data = string.Empty; }

		fst_put_wait_timer = 180;
	}

	/// <summary>
	/// Pre-increments the index, so slot 0 stays empty until the buffer fills. After that, the
	/// oldest entry is dropped by shifting the whole array down.
	/// </summary>
	void LogStore_Put(string str)
	{
        if (logviewer != null)
        {
	        logviewer.put (str);
        }

		if(NowLogStore+1 < LogStore_MAX)
		{
			NowLogStore++;
			LogStore[NowLogStore] = str;
		}else{
			
			for(int i = 0;i <LogStore_MAX-1;i++){ LogStore[i] = LogStore[i+1]; }
			LogStore[LogStore_MAX-1] = str;
			
		}

		fst_put_wait_timer = 0;
	}
	
	/// <summary>
	/// The four text objects are found by scene path, so they must exist under RoomSystem/logArea.
	/// </summary>
	void Start () {
		line = new GameObject[LINE_NUM];
		line[0]= GameObject.Find ("RoomSystem/logArea/text_Log1");
		line[1]= GameObject.Find ("RoomSystem/logArea/text_Log2");
		line[2]= GameObject.Find ("RoomSystem/logArea/text_Log3");
		line[3]= GameObject.Find ("RoomSystem/logArea/text_Log4");
		
		line [0].GetComponent<string_data> ().data = string.Empty;
		line [1].GetComponent<string_data> ().data = string.Empty;
		line [2].GetComponent<string_data> ().data = string.Empty;
		line [3].GetComponent<string_data> ().data = string.Empty;
		
		LogStore = new String[LogStore_MAX];
		LogStore_Reset ();

	}

	void Update () {
		//更新処理はここに
		if(fst_put_wait_timer > 0){ fst_put_wait_timer--; }
		else if(LogWait > 0){ LogWait--; }
	}
}
