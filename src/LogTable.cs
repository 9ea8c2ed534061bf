/*
 * Queues up to 80 log entries in a fixed array and plays them back one at a time. The LogSet
 * overloads fill the lowest slot whose data is empty, so queued entries always sit contiguously
 * from slot 0. put shows the entry at now_log through the log area's LogSystem, may add a cut-in
 * image or a popup, and then advances. Reset empties every slot and raises empty_flg, which a
 * caller can poll to learn that nothing is pending.
 */
using UnityEngine;

public class LogTable {

	/// <summary>
	/// One queued log line. An empty data string marks the slot as free and as the end of the
	/// queue.
	/// </summary>
	public struct Logs{
		public string data;
		public int new_add;
		public Sprite cut_in_image;
		public bool ab_flg;
		public GameObject ab_pop_posi;
		public string  c_name;
		public int size;
	}

	public Logs[] Table;

	public int now_log;
	public bool empty_flg;

	public LogTable(){
		init ();
	}

	/// <summary>
	/// Shows the current entry, then advances; after the last queued entry the whole table is
	/// reset. If all 80 slots are filled, the table is also reset after the last one.
	/// </summary>
	public void put(){
		RoomSystem.logArea.GetComponent<LogSystem> ().Log (Table [now_log].data, Table [now_log].new_add);
		if(Table[now_log].cut_in_image!=null){
			// A cut-in image takes precedence over ab_flg. A size of -1, the Reset default, picks
			// the plain cut-in; any other size goes to the mob variant.
			if(Table[now_log].size==-1){
				StaticData_Common.create_cut_in(Table[now_log].cut_in_image,Table[now_log].c_name);
			}else{
				StaticData_Common.create_cut_in_mob(Table[now_log].cut_in_image,Table[now_log].size,Table[now_log].c_name);
			}
		}else if(Table[now_log].ab_flg){
			StaticData_Common.create_popup_size_color(Table[now_log].c_name,Table[now_log].ab_pop_posi,0.55f,Color.magenta);
		}
		now_log++;
		// Because slots fill contiguously, the first empty data marks the end of the queue. For
		// example, with 3 entries queued, the third put finds slot 3 empty and resets.
		if(now_log>=Table.Length || Table[now_log].data==string.Empty){
			Reset();
		}
	}

	public void init(){
		Table = new Logs[80];
		Reset ();
	}

	public void Reset(){
		for (int n=0; n<80; n++) {
			Table[n].data = string.Empty;
			Table[n].cut_in_image = null;
			// The -1 here is what routes an entry without an explicit size to create_cut_in in
			// put.
			Table[n].size = -1;
			Table[n].ab_flg=false;
			Table[n].ab_pop_posi=null;
			Table[n].c_name=string.Empty;
		}
		empty_flg = true;
		now_log = 0;
	}

	public void LogSet(string str,int new_add){
		for (int n=0; n<80; n++) {
			// Takes the first free slot. If all 80 slots already hold data, the entry is dropped
			// without any signal. A str that is itself empty leaves the slot looking free.
			if(Table[n].data==string.Empty){
				Table[n].data=str;
				Table[n].new_add=new_add;
				empty_flg=false;
				return;
			}
		}
	}

	public void LogSet(string str,int new_add,Sprite image,int sz,string cn){
		for (int n=0; n<80; n++) {
			if(Table[n].data==string.Empty){
				Table[n].data=str;
				Table[n].new_add=new_add;
				Table[n].cut_in_image=image;
				Table[n].size=sz;
				Table[n].c_name=cn;
				empty_flg=false;
				return;
			}
		}
	}
	
	public void LogSet(string str,int new_add,string cn,bool ability_flg,GameObject posi){
		for (int n=0; n<80; n++) {
			if(Table[n].data==string.Empty){
				Table[n].data=str;
				Table[n].new_add=new_add;
				Table[n].ab_flg=ability_flg;
				Table[n].ab_pop_posi=posi;
				Table[n].c_name=cn;
				empty_flg=false;
				return;
			}
		}
	}

}
