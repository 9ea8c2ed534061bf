/*
 * Builds a paged grid of selectable frames over an int list of box indices, and can keep the
 * current page across scene loads. A make_ method scans a 99-slot box, compacts the occupied slots
 * into ascending index order, may sort them, and hands the array to set. set sizes the pages,
 * creates the scene's frame prefabs hidden and picks a starting page. page_update then binds each
 * visible frame to one list entry, choosing the frame component by the active scene name.
 * next_page, prev_page and jumppage move now_page and redraw, and ListOff destroys the frames
 * before the next list is built.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class List : MonoBehaviour {

	/// <summary>
	/// Entries to page through, in display order; each is a slot index into the box the list was
	/// built from (guild members, guild skills, tower cards or tower skills), or 0 to 32 for
	/// rewards.
	/// </summary>
	public int[] list;
	/// <summary>
	/// Zero-based page shown; slot i of the page shows list[i + page_chara_max * now_page].
	/// </summary>
	public int now_page = 0;
	/// <summary>
	/// Zero-based index of the final page, not a page count; set keeps it at 0 or above even for an
	/// empty list.
	/// </summary>
	public int last_page = 0;
	/// <summary>
	/// Rebuilt by create_frames with page_chara_max entries; slot i shows the i-th entry of the
	/// current page.
	/// </summary>
	public GameObject[] CharaFrame;			//キャラフレーム列挙
	public GameObject page_text = null;
	/// <summary>
	/// True between set and ListOff, so ListOff destroys the frames only once and returns at once
	/// if none were built.
	/// </summary>
	private bool make = false;


	/// <summary>
	/// Scene name and page saved by page_store; set restores the page only when it is called again
	/// with the same scene name and page_jump_flg true.
	/// </summary>
	public string store_scene_name = string.Empty;
	public int now_page_store = -1;
	/// <summary>
	/// Frames per page; set overwrites it (6 for member, skill and reward lists, 4 for tower
	/// boxes), and create_frames sizes CharaFrame from it.
	/// </summary>
	public int page_chara_max = 6;

	//統合回復用
	GameObject create_frameHealSystem(string name, Vector3 posi)
	{
		// Each create_ method loads its prefab from Resources, places it at posi under the given
		// name and marks it DontDestroyOnLoad, so the frame outlives scene changes until ListOff
		// destroys it; the methods differ only in the prefab path.
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Room/CharaFrame_Rests") as GameObject;

		GameObject _obj = Instantiate(obj, posi, q) as GameObject;

		_obj.name = name;

		DontDestroyOnLoad(_obj);

		return _obj;
	}
	
	GameObject create_frameItemsY(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Room/CharaFrame_Items") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}

	GameObject create_frameItemsS(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Room/SkillFrame_Items") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}
	
	GameObject create_frameparty(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Town/CharaFrame_Party") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}

	GameObject create_frameparty2(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Room/CharaFrame_Party2") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}

	GameObject create_frametraining(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/CharaFrame_Training") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}

	GameObject create_RewardFrame(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Town/RewardFrame") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}

	GameObject create_frameTicket(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/CharaFrame_Ticket") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}

	GameObject create_frameYorishiroChange(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Town/CharaFrame_YorishiroChange") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);
		
		return _obj;
	}

	GameObject create_skillframe(string name, Vector3 posi)
	{
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Town/skillselectframe") as GameObject;
		
		GameObject _obj = Instantiate(obj, posi, q) as GameObject;
		
		_obj.name = name;
		
		DontDestroyOnLoad(_obj);

		return _obj;
	}

	public void next_page()
	{
		// Wraps to the first page after the last; e.g. now_page 2 with last_page 2 gives 0.
		if(now_page+1 > last_page)
		{
			now_page = 0;
		}
		else
		{
			now_page+=1;
		}

		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
	
		page_update();
	}

	public void prev_page()
	{
		// Wraps from page 0 to last_page.
		if(now_page-1 < 0)
		{
			now_page = last_page;
		}
		else
		{
			now_page-=1;
		}

		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);

		page_update();
	}

	public void jumppage(int no)
	{
		// Scans entries page by page in display order and moves to the page holding the first
		// entry equal to no; e.g. with 6 per page, a match at list[8] gives page 1. If nothing
		// matches, now_page stays and nothing is redrawn.
		for(int i = 0; i <= last_page ;i++)
		{
			for(int j=0; j<page_chara_max; j++)
			{
				// Ends the scan at the end of a partly filled last page.
				if(j+page_chara_max*i >= this.list.Length)
				{
					return;
				}
				if(this.list[j+page_chara_max*i] == no)
				{
					now_page = i;

					page_update();

					return;
				}
			}
		}
	}

	public void page_update()
	{
		// Message 17 gets 1-based page numbers, e.g. now_page 0 with last_page 2 is shown as 1 and
		// 3.
		page_text.SetActive(true);
		page_text.GetComponent<string_data>().data = GameSystem.jtext.get_common_msg(17,(now_page+1).ToString(),(last_page+1).ToString());

		for(int i=0; i<page_chara_max; i++)
		{
			// Slots past the end of the list are hidden; e.g. 14 entries at 6 per page put entries
			// 12 and 13 in slots 0 and 1 of page 2 and hide slots 2 to 5.
			if(i+page_chara_max*now_page >= this.list.Length)
			{
				CharaFrame[i].SetActive(false);
				continue;
			}
			else
			{
				CharaFrame[i].SetActive(true);
			}
			// The component is chosen here by the active scene name, while create_frames chose the
			// prefab from the sc_name given to set, so the two names have to match for
			// GetComponent to find the frame script. A scene not listed here leaves the frame
			// shown but unbound.
			if (SceneManager.GetActiveScene().name == "ticket_change")
			{
				CharaFrame[i].GetComponent<CharaFrame_Ticket>().set(GameSystem.guild.Member_Box[list[i + page_chara_max * now_page]].Member, (MEMBERBOX_NO)list[i + page_chara_max * now_page]);
				CharaFrame[i].GetComponent<CharaFrame_Ticket>().select_check();
			}
			else if (SceneManager.GetActiveScene().name == "yorishiro_change")
			{
				CharaFrame[i].GetComponent<CharaFrame_YorishiroChange>().set(GameSystem.guild.Member_Box[list[i + page_chara_max * now_page]].Member, (MEMBERBOX_NO)list[i + page_chara_max * now_page]);
				CharaFrame[i].GetComponent<CharaFrame_YorishiroChange>().select_check();
			}
			else if (SceneManager.GetActiveScene().name == "CharaSelectParty")
			{
				// Same tansaku_flg test as create_frames uses to pick the Party or Party2 prefab.
				if(GameSystem.tansaku_flg == false)
				{
					CharaFrame[i].GetComponent<CharaFrame_Party>().set(GameSystem.guild.Member_Box[list[i + page_chara_max * now_page]].Member, (MEMBERBOX_NO)list[i + page_chara_max * now_page]);
					CharaFrame[i].GetComponent<CharaFrame_Party>().select_check();
				}
				else
				{
					CharaFrame[i].GetComponent<CharaFrame_Party2>().set(GameSystem.guild.Member_Box[list[i + page_chara_max * now_page]].Member, (MEMBERBOX_NO)list[i + page_chara_max * now_page]);
					CharaFrame[i].GetComponent<CharaFrame_Party2>().select_check();
				}
			}
			else if (SceneManager.GetActiveScene().name == "CharaSelectTraining")
			{
				CharaFrame[i].GetComponent<CharaFrame_Training>().set(GameSystem.guild.Member_Box[list[i + page_chara_max * now_page]].Member, (MEMBERBOX_NO)list[i + page_chara_max * now_page]);
				CharaFrame[i].GetComponent<CharaFrame_Training>().select_check();
			}
			else if ((SceneManager.GetActiveScene().name == "SkillGet") ||  (SceneManager.GetActiveScene().name == "SkillChange"))
			{
				CharaFrame[i].GetComponent<SkillSelectFrame>().set(list[i + page_chara_max * now_page]);
				CharaFrame[i].GetComponent<SkillSelectFrame>().select_check();
			}
			else if (SceneManager.GetActiveScene().name == "Items")
			{
				// chara_flg picks card frames bound to Tower.GetCard_Box or skill frames, and has
				// to agree with the Items/Items_y or Items_s layout that set built.
				if(GameObject.Find("ItemsSystem").GetComponent<ItemsSystem>().chara_flg == true)
				{
					CharaFrame[i].GetComponent<CharaFrame_Items>().set(GameSystem.Tower.GetCard_Box[list[i + page_chara_max * now_page]].Member, (MEMBERBOX_NO)list[i + page_chara_max * now_page]);
				}
				else if(GameObject.Find("ItemsSystem").GetComponent<ItemsSystem>().chara_flg == false)
				{
					CharaFrame[i].GetComponent<SkillSelectFrame_Items>().set(list[i + page_chara_max * now_page]);
				}
			}
			else if (SceneManager.GetActiveScene().name == "Reward")
			{
				CharaFrame[i].GetComponent<RewardFrame>().set(list[i + page_chara_max * now_page]);
			}
			else if (SceneManager.GetActiveScene().name == "TowerHeal")
			{
				CharaFrame[i].GetComponent<CharaFrame_Safe>().set(GameSystem.guild.Member_Box[list[i + page_chara_max * now_page]].Member, list[i + page_chara_max * now_page]);
			}
		}
	}

	public void page_store(string scene_name)
	{
		// Only records; the page is applied by a later set call with this scene name and
		// page_jump_flg true.
		this.store_scene_name = scene_name;
		this.now_page_store = now_page;
	}

	public void ListOff()
	{
		// Returns early when no set has run since the last ListOff, so repeated calls do nothing.
		if(this.make == false)
		{
			return;
		}
		this.make = false;

		// Frames are DontDestroyOnLoad and have no parent, so they must be destroyed one by one;
		// each slot is then nulled.
		for(int i = 0; i< page_chara_max ; i++)
		{
			if(this.CharaFrame[i] != null)
			{
				Destroy(this.CharaFrame[i]);
			}
			this.CharaFrame[i] = null;
		}
		// Hides the list itself, including the text_page child.
		this.gameObject.SetActive(false);
	}

	public void set(string sc_name, int max_chara, bool page_jump_flg, int[] l)
	{
		// page_chara_max must be set before create_frames, which sizes CharaFrame from it; the
		// number of frames the chosen layout creates (6 or 4) has to equal max_chara.
		page_chara_max = max_chara;
		make = true;
		this.gameObject.SetActive(true);
		page_text.GetComponent<string_data>().data = GameSystem.jtext.get_common_msg(17,(now_page+1).ToString(),(last_page+1).ToString());
		// Frames come back hidden and set never calls page_update, so nothing shows until
		// page_update runs; make_GetCardBox and make_GetSkillBox call it right after set.
		create_frames(sc_name);

		list = l;
		// last_page is ceil(length / page size) - 1: 13 entries at 6 give 13 / 6 = 2 with
		// remainder 1, so 2 (three pages); 12 entries give 2 - 1 = 1; 0 entries give -1, which is
		// clamped to 0 below.
		last_page = list.Length/page_chara_max;
		if(list.Length%page_chara_max == 0)
		{
			last_page = last_page - 1;
		}
		// The stored page is restored only for the same scene with page_jump_flg set, capped at
		// last_page in case the list shrank; e.g. a stored 4 with last_page 2 gives 2.
		if(this.store_scene_name == sc_name && page_jump_flg)
		{
			if(this.now_page_store >= last_page)
			{
				now_page = last_page;
			}
			else if(this.now_page_store < 0)
			{
				now_page = 0;
			}
			else
			{
				now_page = this.now_page_store;
			}
		}
		else
		{
			now_page = 0;
		}
		// Clamping comes after the restore, so an empty list (last_page -1, now_page possibly -1)
		// ends with both at 0 and page_update hides every slot.
		if(last_page < 0)
		{
			last_page = 0;
		}
		if(now_page < 0)
		{
			now_page = 0;
		}
	}

	void create_frames(string sc_name)
	{
		// Each branch fills six slots in a 3x2 grid (two columns of three for Reward), or four
		// slots for the Items layouts, and moves the page text to suit that layout.
		CharaFrame = new GameObject[page_chara_max];

		if (sc_name == "ticket_change")
		{
			CharaFrame[0] = create_frameTicket("f0", new Vector3(-5.65f, 2f, 0f));
			CharaFrame[1] = create_frameTicket("f1", new Vector3(-2.0f, 2f, 0f));
			CharaFrame[2] = create_frameTicket("f2", new Vector3(1.6f, 2f, 0f));
			CharaFrame[3] = create_frameTicket("f3", new Vector3(-5.65f, -1.6f, 0f));
			CharaFrame[4] = create_frameTicket("f4", new Vector3(-2.0f, -1.6f, 0f));
			CharaFrame[5] = create_frameTicket("f5", new Vector3(1.6f, -1.6f, 0f));
			page_text.transform.localPosition = new Vector3(6.7f, -4.5f, 0f);
		}
		else if (sc_name == "yorishiro_change")
		{
			CharaFrame[0] = create_frameYorishiroChange("f0", new Vector3(-5.65f, 2f, 0f));
			CharaFrame[1] = create_frameYorishiroChange("f1", new Vector3(-2.0f, 2f, 0f));
			CharaFrame[2] = create_frameYorishiroChange("f2", new Vector3(1.6f, 2f, 0f));
			CharaFrame[3] = create_frameYorishiroChange("f3", new Vector3(-5.65f, -1.6f, 0f));
			CharaFrame[4] = create_frameYorishiroChange("f4", new Vector3(-2.0f, -1.6f, 0f));
			CharaFrame[5] = create_frameYorishiroChange("f5", new Vector3(1.6f, -1.6f, 0f));
			page_text.transform.localPosition = new Vector3(6.7f, -4.5f, 0f);
		}
		else if (sc_name == "CharaSelectParty")
		{
			if(GameSystem.tansaku_flg == false)
			{
				CharaFrame[0] = create_frameparty("f0", new Vector3(-5.6f, 1.2f, 0f));
				CharaFrame[1] = create_frameparty("f1", new Vector3(-2.5f, 1.2f, 0f));
				CharaFrame[2] = create_frameparty("f2", new Vector3(0.6f, 1.2f, 0f));
				CharaFrame[3] = create_frameparty("f3", new Vector3(-5.6f, -2.3f, 0f));
				CharaFrame[4] = create_frameparty("f4", new Vector3(-2.5f, -2.3f, 0f));
				CharaFrame[5] = create_frameparty("f5", new Vector3(0.6f, -2.3f, 0f));
			}
			else
			{
				CharaFrame[0] = create_frameparty2("f0", new Vector3(-5.6f, 1.2f, 0f));
				CharaFrame[1] = create_frameparty2("f1", new Vector3(-2.0f, 1.2f, 0f));
				CharaFrame[2] = create_frameparty2("f2", new Vector3(1.6f, 1.2f, 0f));
				CharaFrame[3] = create_frameparty2("f3", new Vector3(-5.6f, -2.4f, 0f));
				CharaFrame[4] = create_frameparty2("f4", new Vector3(-2.0f, -2.4f, 0f));
				CharaFrame[5] = create_frameparty2("f5", new Vector3(1.6f, -2.4f, 0f));
			}
			page_text.transform.localPosition = new Vector3(6.7f, -4.5f, 0f);
		}
		else if (sc_name == "CharaSelectTraining")
		{
			CharaFrame[0] = create_frametraining("f0", new Vector3(-5.65f, 1f, 0f));
			CharaFrame[1] = create_frametraining("f1", new Vector3(-2.0f, 1f, 0f));
			CharaFrame[2] = create_frametraining("f2", new Vector3(1.6f, 1f, 0f));
			CharaFrame[3] = create_frametraining("f3", new Vector3(-5.65f, -2.6f, 0f));
			CharaFrame[4] = create_frametraining("f4", new Vector3(-2.0f, -2.6f, 0f));
			CharaFrame[5] = create_frametraining("f5", new Vector3(1.6f, -2.6f, 0f));
			page_text.transform.localPosition = new Vector3(6.7f, -4.5f, 0f);
		}
		else if (sc_name == "Items" || sc_name == "Items_y")
		{
			CharaFrame[0] = create_frameItemsY("f0", new Vector3(-2.2f, 1.9f, 0f));
			CharaFrame[1] = create_frameItemsY("f1", new Vector3(0.9f, 1.9f, 0f));
			CharaFrame[2] = create_frameItemsY("f2", new Vector3(-2.2f, -1.5f, 0f));
			CharaFrame[3] = create_frameItemsY("f3", new Vector3(0.9f, -1.5f, 0f));
			page_text.transform.localPosition = new Vector3(2.5f, -4.65f, 0f);
		}
		else if (sc_name == "Items_s")
		{
			CharaFrame[0] = create_frameItemsS("f0", new Vector3(0f, 3.1f, 0f));
			CharaFrame[1] = create_frameItemsS("f1", new Vector3(0f, 1.7f, 0f));
			CharaFrame[2] = create_frameItemsS("f2", new Vector3(0f, 0.3f, 0f));
			CharaFrame[3] = create_frameItemsS("f3", new Vector3(0f, -1.1f, 0f));
			page_text.transform.localPosition = new Vector3(2.5f, -4.65f, 0f);
		}
		else if (sc_name == "Reward")
		{
			CharaFrame[0] = create_RewardFrame("f0", new Vector3(-2f, 3.15f, 0f));
			CharaFrame[1] = create_RewardFrame("f1", new Vector3(-2f, 0.85f, 0f));
			CharaFrame[2] = create_RewardFrame("f2", new Vector3(-2f, -1.45f, 0f));
			CharaFrame[3] = create_RewardFrame("f3", new Vector3(4f, 3.15f, 0f));
			CharaFrame[4] = create_RewardFrame("f4", new Vector3(4f, 0.85f, 0f));
			CharaFrame[5] = create_RewardFrame("f5", new Vector3(4f, -1.45f, 0f));
			page_text.transform.localPosition = new Vector3(5.6f, -3.8f, 0f);
		}
		else if (sc_name == "TowerHeal")
		{
			CharaFrame[0] = create_frameHealSystem("f0", new Vector3(-5.6f, 1.2f, 0f));
			CharaFrame[1] = create_frameHealSystem("f1", new Vector3(-1.8f, 1.2f, 0f));
			CharaFrame[2] = create_frameHealSystem("f2", new Vector3(2f, 1.2f, 0f));
			CharaFrame[3] = create_frameHealSystem("f3", new Vector3(-5.6f, -1.8f, 0f));
			CharaFrame[4] = create_frameHealSystem("f4", new Vector3(-1.8f, -1.8f, 0f));
			CharaFrame[5] = create_frameHealSystem("f5", new Vector3(2f, -1.8f, 0f));
			page_text.transform.localPosition = new Vector3(6.7f, -3.2f, 0f);
		}
		else
		{
			CharaFrame[0] = create_skillframe("f0", new Vector3(-4.05f, 1.2f, 0f));
			CharaFrame[1] = create_skillframe("f1", new Vector3(0.95f, 1.2f, 0f));
			CharaFrame[2] = create_skillframe("f2", new Vector3(5.95f, 1.2f, 0f));
			CharaFrame[3] = create_skillframe("f3", new Vector3(-4.05f, -0.6f, 0f));
			CharaFrame[4] = create_skillframe("f4", new Vector3(0.95f, -0.6f, 0f));
			CharaFrame[5] = create_skillframe("f5", new Vector3(5.95f, -0.6f, 0f));
			page_text.transform.localPosition = new Vector3(6.2f, -3f, 0f);
		}

		// All frames start hidden along with the page text; page_update shows the ones in use.
		for( int i = 0; i< page_chara_max ; i++ )
		{
			CharaFrame[i].SetActive(false);
		}

		page_text.SetActive(false);

	}

	void Awake ()
	{
		// The page text must be a child named text_page; CharaFrame starts at the default page
		// size of 6.
		page_text = transform.FindChild("text_page").gameObject;
		CharaFrame = new GameObject[page_chara_max];
	}

	void Start ()
	{
	}

	void Update ()
	{}

	int party_check(int no)
	{
		// Checks party slots 0 to 3 and returns the slot holding member no, or 999 so that
		// non-members sort after every party member.
		for(int i=0;i<4;i++)
		{
			if(GameSystem.guild.PartyMember[i].no == no)
			{
				return i;
			}
		}
		return 999;
	}

	void sort_party_maedume(ref int [] tbl)
	{
		// Bubble sort: each inner pass walks from the end toward loop, carrying the smallest key
		// to position loop. Swaps only on a strict comparison, so equal keys keep their order.
		// Here the key is the party slot, with non-members last.
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				if( party_check(tbl[loop2-1]) > party_check(tbl[loop2]))
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_get(ref int [] tbl)
	{
		// Sorts by the index value itself, largest first; e.g. {0, 3, 4} becomes {4, 3, 0}.
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				if( tbl[loop2-1] < tbl[loop2])
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_member_no(ref int [] tbl)
	{
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				// Ascending by BaseParam.No.no; since the list arrives in slot order and swaps
				// need a strict greater, ties stay in slot order.
				if( GameSystem.guild.Member_Box[tbl[loop2-1]].Member.BaseParam.No.no > GameSystem.guild.Member_Box[tbl[loop2]].Member.BaseParam.No.no)
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_member_rank_up(ref int [] tbl)
	{
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				// Ascending by Rank; sort_member_rank_down is the same pass with the comparison
				// reversed.
				if( GameSystem.guild.Member_Box[tbl[loop2-1]].Member.BaseParam.Rank > GameSystem.guild.Member_Box[tbl[loop2]].Member.BaseParam.Rank)
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_member_rank_down(ref int [] tbl)
	{
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				if( GameSystem.guild.Member_Box[tbl[loop2-1]].Member.BaseParam.Rank < GameSystem.guild.Member_Box[tbl[loop2]].Member.BaseParam.Rank)
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_member_el(ref int [] tbl)
	{
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				// Ascending by Element value.
				if( GameSystem.guild.Member_Box[tbl[loop2-1]].Member.BaseParam.Element > GameSystem.guild.Member_Box[tbl[loop2]].Member.BaseParam.Element)
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_skill_rankup(ref int [] tbl)
	{
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				// Skill sorts look up each entry's SkillBox skill_no in TableData.SkillTable;
				// ascending by table Rank here, descending in sort_skill_rankdown.
				if( TableData.SkillTable[GameSystem.guild.SkillBox[tbl[loop2-1]].skill_no].Rank > TableData.SkillTable[GameSystem.guild.SkillBox[tbl[loop2]].skill_no].Rank)
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_skill_rankdown(ref int [] tbl)
	{
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				if( TableData.SkillTable[GameSystem.guild.SkillBox[tbl[loop2-1]].skill_no].Rank < TableData.SkillTable[GameSystem.guild.SkillBox[tbl[loop2]].skill_no].Rank)
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	void sort_skill_sno(ref int [] tbl)
	{
		for( int loop = 0; loop < tbl.Length-1; loop++)
		{
			for(int loop2 = tbl.Length-1; loop2 > loop; loop2--)
			{
				// Ascending by the table's s_no.
				if( TableData.SkillTable[GameSystem.guild.SkillBox[tbl[loop2-1]].skill_no].s_no > TableData.SkillTable[GameSystem.guild.SkillBox[tbl[loop2]].skill_no].s_no)
				{
					int swap = tbl[loop2-1];
					tbl[loop2-1] = tbl[loop2];
					tbl[loop2] = swap;
				}
			}
		}
	}

	public void make_MemberBox(string sc_name)
	{
		// Destroys the previous frames first, since set creates a fresh set each time.
		ListOff();

		// Marks the occupied slots among the first 99 (No.no not -1) and counts them, then
		// compacts the marks into ascending slot indices; e.g. slots 0, 3 and 4 occupied give {0,
		// 3, 4}.
		int[] tbl = new int[99];
		int j = 0;
		for (int i = 0; i < 99; i++)
		{
			if (GameSystem.guild.Member_Box[i].Member.BaseParam.No.no != -1)
			{
				tbl[i] = 1;
				j++;
			}
		}

		int[] list = new int[j];
		int k = 0;
		for (int i = 0; i < 99; i++)
		{
			if (tbl[i] == 1)
			{
				list[k] = i;
				k++;
			}
		}
		// An unknown sort type falls back to sort_get.
		switch (GameSystem.guild.member_sort_type)
		{
			case ((int)MEMBER_SORT_TYPE.GET):
				sort_get(ref list);
				break;
			case ((int)MEMBER_SORT_TYPE.NO):
				sort_member_no(ref list);
				break;
			case ((int)MEMBER_SORT_TYPE.RANK_UP):
				sort_member_rank_up(ref list);
				break;
			case ((int)MEMBER_SORT_TYPE.RANK_DOWN):
				sort_member_rank_down(ref list);
				break;
			case ((int)MEMBER_SORT_TYPE.ELEMENT):
				sort_member_el(ref list);
				break;
			default:
				sort_get(ref list);
				break;
		}
		// Hands the list to the List on GameSystem.ListObj with 6 per page and page restore
		// allowed.
		GameSystem.ListObj.GetComponent<List>().set(sc_name, 6, true, list);
	}

	public void make_SkillBox(string sc_name, bool page_jump)
	{
		ListOff();

		int[] tbl = new int[99];
		int j = 0;
		for (int i = 0; i < 99; i++)
		{
			// A skill slot counts only when it holds a skill and its Num is above 0.
			if (GameSystem.guild.SkillBox[i].skill_no != -1 &&
				GameSystem.guild.SkillBox[i].Num > 0)
			{
				tbl[i] = 1;
				j++;
			}
		}

		int[] list = new int[j];
		int k = 0;
		for (int i = 0; i < 99; i++)
		{
			if (tbl[i] == 1)
			{
				list[k] = i;
				k++;
			}
		}
		switch(GameSystem.guild.skill_sort_type)
		{
			case ((int)SKILL_SORT_TYPE.GET):
				sort_get(ref list);
				break;
			case ((int)SKILL_SORT_TYPE.RANK_UP):
				sort_skill_rankup(ref list);
				break;
			case ((int)SKILL_SORT_TYPE.RANK_DOWN):
				sort_skill_rankdown(ref list);
				break;
			case ((int)SKILL_SORT_TYPE.S_NO):
				sort_skill_sno(ref list);
				break;
			default:
				sort_get(ref list);
				break;
		}
		// page_jump decides whether a page stored for this scene is restored.
		GameSystem.ListObj.GetComponent<List>().set(sc_name, 6, page_jump, list);
	}

	public void make_GetCardBox(string sc_name)
	{
		ListOff();

		int[] tbl = new int[99];
		int j = 0;
		for (int i = 0; i < 99; i++)
		{
			// A card slot needs both a member and a positive Member_Num; tower lists are not
			// sorted.
			if (GameSystem.Tower.GetCard_Box[i].Member.BaseParam.No.no != -1 &&
				GameSystem.Tower.GetCard_Box[i].Member_Num > 0)
			{
				tbl[i] = 1;
				j++;
			}
		}

		int[] list = new int[j];
		int k = 0;
		for (int i = 0; i < 99; i++)
		{
			if (tbl[i] == 1)
			{
				list[k] = i;
				k++;
			}
		}
		// Page size 4 matches the four-frame Items layouts; no page restore, and page_update runs
		// at once to show page 0.
		GameSystem.ListObj.GetComponent<List>().set(sc_name, 4, false, list);
		GameSystem.ListObj.GetComponent<List>().page_update();
	}

	public void make_GetSkillBox(string sc_name)
	{
		ListOff();

		int[] tbl = new int[99];
		int j = 0;
		for (int i = 0; i < 99; i++)
		{
			if (GameSystem.Tower.GetSkill_Box[i].skill_no != -1 &&
				GameSystem.Tower.GetSkill_Box[i].Num > 0)
			{
				tbl[i] = 1;
				j++;
			}
		}

		int[] list = new int[j];
		int k = 0;
		for (int i = 0; i < 99; i++)
		{
			if (tbl[i] == 1)
			{
				list[k] = i;
				k++;
			}
		}
		GameSystem.ListObj.GetComponent<List>().set(sc_name, 4, false, list);
		GameSystem.ListObj.GetComponent<List>().page_update();
	}
	public void make_Rewards(string sc_name)
	{
		ListOff();

		// The reward list is 0 to 32: 33 entries at 6 per page give last_page 5, so six pages with
		// three on the last.
		int[] tbl = new int[33];
		
		for (int i = 0; i < 33; i++)
		{
			tbl[i] = i;
		}
		
		GameSystem.ListObj.GetComponent<List>().set(sc_name, 6, true, tbl);
	}
}
