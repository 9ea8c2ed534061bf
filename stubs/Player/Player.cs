// The host's part, what the Unity player does for this game (not Unity): builds the Title scene,
// keeps the scene table and the prefab table (what the repository's missing scenes and prefabs
// would hold that the jobs need, with its inspector values), runs frames and takes typed commands:
//   tap <object path> <Component> [field=value ...]   type <object path> <text>   show   frames <n>   back   quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;

public static class Player
{
	/// <summary>For each scene that the code loads, the objects whose Awake/Start/Update its jobs need.</summary>
	public static readonly Dictionary<string, System.Action> Scenes = new Dictionary<string, System.Action>
	{
		["Title"] = () =>
		{
			if (!Engine.Roots().Any(g => g.name == "GameSystem")) BuildGameSystem();
			Make("touchtostart", typeof(touchtostart));
			Make("touchtostart/btn").SetActive(false);
		},
		["opening"] = () =>
		{
			Set(Make("op_system", typeof(AudioSource), typeof(op_system)).GetComponent<op_system>(), "end_no", 2);
			for (int i = 0; i <= 2; i++)
			{
				var black = Make("black" + i, typeof(black_fade_off));
				black.GetComponent<black_fade_off>().my_timing = i;
				black.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 1);
			}
		},
		["Town"] = () =>
		{
			PartyPlates(false);
			Make("infoArea/floor", typeof(NowFloor));
			Make("TownSystem", typeof(TownSystem));	// its Start counts the day's presents, which the icon's Start shows
			Make("infoArea/present_icon", typeof(present_icon));
			Make("infoArea/ticket_gold", typeof(ticket_click));
			Make("menu", typeof(TownMenu));
			for (int type = 1; type <= 3; type++)
				Make("tower_banner" + type, typeof(tower_banner)).GetComponent<tower_banner>().type = type;
		},
		["FloorChange"] = () =>
		{
			Make("FloorChangeSystem", typeof(FloorChangeSystem));
			Set(Make("up", typeof(FloorChangeUpDown)).GetComponent<FloorChangeUpDown>(), "up_flg", true);
			Make("down", typeof(FloorChangeUpDown));
		},
		["CharaSelectParty"] = () =>
		{
			PartyPlates(true);
			Make("back", typeof(CharaSelectPartyBack));
			Make("CharaSelect", typeof(CharaSelect));
		},
		["CharaSelectTraining"] = () =>
		{
			Make("infoArea/kagi", typeof(KeyInfo));
			Make("infoArea/stone", typeof(StoneInfo));
			Make("CharaSelect", typeof(CharaSelect));
		},
		["room"] = () =>
		{
			Make("MainCamera/MapSystem", typeof(MapSystem));
			Make("minimap", typeof(MapSystem2));
			Make("zoom", typeof(zoom));
			Make("camera_zoom", typeof(CameraZoom));
			Make("infoArea", typeof(room_infoarea));
			Make("floor", typeof(NowFloor));
			Make("position", typeof(string_data), typeof(NowPosition));
			string[] arrows = { "east", "west", "north", "south" };
			for (int dir = 0; dir < 4; dir++)
				foreach (var set in new[] { "RoomSystem/commandArea/move_cursor/", "RoomSystem/BattleSystem/escape/" })	// in battle the arrows flee
					Make(set + arrows[dir], typeof(MoveMarkClick)).GetComponent<MoveMarkClick>().dir = dir;
			Make("RoomSystem/commandArea/btn_skill", typeof(btn_wepon_click)).GetComponent<btn_wepon_click>().btn_type = 1;
			Keys(Make("RoomSystem/BoxSystem/keyArea").transform, typeof(KeyClick));
			Make("logviewer", typeof(LogViewerBtn));	// its Start makes the history, then hides the viewer
			var viewer = Make("logviewer/LogViewer", typeof(LogViewer)).GetComponent<LogViewer>();
			Make("RoomSystem/logArea", typeof(LogSystem)).GetComponent<LogSystem>().logviewer = viewer;	// its Start before RoomSystem's, which logs
			Make("RoomSystem", typeof(RoomSystem));
		},
		["help"] = () => Make("help_system", typeof(help_system)),
		["TowerHeal"] = () => Make("HealSystem", typeof(HealSystem)),
		["Items"] = () => Make("ItemsSystem", typeof(ItemsSystem)),
		["StatusCustom"] = () => Make("StatusCustom", typeof(StatusCustom)).transform.Find("stone").GetComponent<StoneInfo>(),
		["SkillGet"] = () => Make("SkillGetSystem", typeof(SkillGetSystem)),
		["SkillChange"] = () => Make("SkillGetSystem", typeof(SkillGetSystem)).transform.Find("stone").GetComponent<StoneInfo>(),
		["ticket_change"] = () => Make("TicketSystem", typeof(TicketSystem)),
		["yorishiro_change"] = () => Make("YorishiroChangeSystem", typeof(YorishiroChangeSystem)).transform.Find("stone").GetComponent<StoneInfo>(),
		["Reward"] = () => Make("RewardSystem", typeof(RewardSystem)),
	};

	/// <summary>The scripts a prefab carries whose Start its job needs and that no code asks for.</summary>
	public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>
	{
		["act_list"] = prefab => prefab.GetComponent(typeof(act_list)),
		["yorisiro_info_pop_up"] = prefab => prefab.GetComponent(typeof(yorisiro_info_exe)),
		["PopUp_abiritychange"] = prefab => Keys(prefab.transform.Find("key_select"), typeof(KeyClick_Training)),
	};

	/// <summary>The four keys, bronze to black (key_type 0 to 3), whose Start shows their count.</summary>
	static void Keys(Transform area, Type type)
	{
		string[] keys = { "dou", "gin", "kin", "kuro" };
		for (int k = 0; k < 4; k++) Set(area.Find(keys[k]).gameObject.GetComponent(type), "key_type", k);
	}

	/// <summary>The four party plates; on the party screen a tap on one turns the list to its member.</summary>
	static void PartyPlates(bool click_to_page)
	{
		for (int i = 0; i < 4; i++)
		{
			var plate = Make("partyArea/CharaFrame_Mini" + (i + 1), typeof(CharaFrame_Mini)).GetComponent<CharaFrame_Mini>();
			plate.p_no = i;
			plate.click_to_page = click_to_page;
		}
	}

	static void BuildGameSystem()
	{
		var gs = new GameObject("GameSystem");
		Make("GameSystem/bgm_manager", typeof(AudioSource), typeof(bgm_manager));
		Make("GameSystem/se_manager", typeof(SE_manager));
		var config = Make("GameSystem/ConfigPopUp");
		config.SetActive(false);	// closed as the scene holds it, so it saves only when closed after an opening
		config.AddComponent<ConfigPopUp>();
		Set(Make("GameSystem/ConfigPopUp/LogWait", typeof(ParamChange)).GetComponent<ParamChange>(), "param_name", "Speed");
		foreach (var up in new[] { true, false })	// the log speed's buttons, saved as the popup closes; 1 to 5 around the first 3
		{
			var button = Make("GameSystem/ConfigPopUp/LogWait/LogWait_" + (up ? "up" : "down"), typeof(LogWaitUpDown)).GetComponent<LogWaitUpDown>();
			button.up = up; button.min = 1; button.max = 5;
		}
		foreach (var name in new[] { "BGM", "SE" })
		{
			var v = Make("GameSystem/ConfigPopUp/Volume/" + name + "_Volume", typeof(volume)).GetComponent<volume>();
			v.mixer = Resources.Load<AudioMixer>("Common/mixer");
			v.TargetVolume_Name = name + "_Volume";
		}
		gs.AddComponent<GameSystem>();
	}

	/// <summary>Every scene's own cover, over the screen and sliding away (end_flg set).</summary>
	static void BuildScene(string scene)
	{
		var f = new GameObject("fade_system").AddComponent<fade_system>();
		f.speed = 1f; f.start_posi_x = -8f; f.end_posi_x = 8f; f.start_posi_y = -5f; f.end_posi_y = 5f;
		f.end_flg = true;
		f.transform.localPosition = new Vector3(0, 0, 1);
		if (Scenes.TryGetValue(scene, out var build)) build();
	}

	static GameObject Make(string path, params Type[] components)
	{
		var g = GameObject.Find(path);
		foreach (var t in components) g.GetComponent(t);
		return g;
	}
	static Component GetComponent(this GameObject g, Type t)
	{
		return (Component)typeof(GameObject).GetMethod("GetComponent", Type.EmptyTypes).MakeGenericMethod(t).Invoke(g, null);
	}

	static List<(FieldInfo, object)> firstStatics;
	static object Copy(object v) { return v is Array a ? a.Clone() : v; }

	/// <summary>A new start of the player, as a new process has it: no objects, the game's statics as first loaded.</summary>
	public static void Boot()
	{
		Engine.Reset();
		if (firstStatics == null)
		{
			firstStatics = new List<(FieldInfo, object)>();
			foreach (var t in typeof(GameSystem).Assembly.GetTypes())
			{
				if (t.ContainsGenericParameters) continue;
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
				foreach (var f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) firstStatics.Add((f, Copy(f.GetValue(null))));
			}
		}
		foreach (var (f, v) in firstStatics) f.SetValue(null, Copy(v));
		Engine.sceneBuilder = BuildScene;
		Engine.prefabBuilder = prefab => { if (Prefabs.TryGetValue(prefab.name, out var build)) build(prefab); };
		Engine.activeScene = "Title";
		BuildScene("Title");
		Settle();
	}

	/// <summary>Runs frames until no scene load or fade is pending (at most 2000); a new scene's cover takes over at its Start.</summary>
	public static void Settle()
	{
		int n = 0;
		bool loading;
		do { loading = Engine.LoadPending; Engine.Frame(); n++; }
		while (n < 2000 && !Engine.quit && (loading || Engine.LoadPending || Fading));
	}
	static bool Fading
	{
		get { var f = StaticData_Common.fade_sys; return f == null || f.start_flg || f.end_flg; }
	}

	/// <summary>Carries out one typed command; false once the player has ended.</summary>
	public static bool Run(string line)
	{
		var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return !Engine.quit;
		switch (words[0])
		{
			case "tap":
				Tap(words[1], words.Length > 2 ? words[2] : null, words.Skip(3).ToArray());
				break;
			case "show":
				foreach (var s in Show()) Engine.output(s);
				return !Engine.quit;
			case "frames":
				for (int i = int.Parse(words[1]); i > 0 && !Engine.quit; i--) Engine.Frame();
				break;
			case "type":
				Find(words[1]).GetComponent<UnityEngine.UI.Text>().text = string.Join(" ", words.Skip(2));
				break;
			case "back":
				Engine.Back();
				break;
			case "quit":
				Engine.quit = true;
				break;
			default:
				Engine.output("unknown command: " + words[0]);
				return !Engine.quit;
		}
		if (!Engine.quit) Settle();
		return !Engine.quit;
	}

	static void Tap(string path, string component, string[] fields)
	{
		var g = Find(path);
		if (component != null)
		{
			var type = typeof(GameSystem).Assembly.GetType(component) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + component);
			if (type == null) { Engine.output("unknown component: " + component); return; }
			var c = g.GetComponent(type);
			foreach (var f in fields)
			{
				int eq = f.IndexOf('=');
				Set(c, f.Substring(0, eq), f.Substring(eq + 1));
			}
		}
		Engine.Tap(g);
	}

	/// <summary>An object by its path, whose first part may be "name#n": the n-th root of that name, in the order made.</summary>
	static GameObject Find(string path)
	{
		int hash = path.IndexOf('#'), slash = path.IndexOf('/');
		if (hash < 0) return GameObject.Find(path);
		string first = slash < 0 ? path : path.Substring(0, slash);
		var root = Engine.Roots().Where(r => r.name == first.Substring(0, hash)).ElementAt(int.Parse(first.Substring(hash + 1)) - 1);
		return slash < 0 ? root : root.transform.Find(path.Substring(slash + 1)).gameObject;
	}

	/// <summary>Sets a public field as the inspector does: numbers, flags, strings, enums, the id structs and, by object path, components.</summary>
	static void Set(object target, string name, object value)
	{
		var field = target.GetType().GetField(name, BindingFlags.Public | BindingFlags.Instance);
		var t = field.FieldType;
		string s = Convert.ToString(value, CultureInfo.InvariantCulture);
		object v;
		if (t == typeof(string)) v = s;
		else if (t.IsEnum) v = Enum.Parse(t, s);
		else if (t == typeof(int) || t == typeof(float) || t == typeof(bool)) v = Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		else if (typeof(Component).IsAssignableFrom(t)) v = Find(s).GetComponent(t);
		else v = t.GetMethod("op_Explicit", new[] { typeof(int) }).Invoke(null, new object[] { int.Parse(s) });
		field.SetValue(target, v);
	}

	/// <summary>The active scene, then each active object's path and the text it displays.</summary>
	public static List<string> Show()
	{
		var lines = new List<string> { "scene: " + Engine.activeScene };
		foreach (var root in Engine.Roots()) List(root.transform, root.name, lines);
		return lines;
	}
	static void List(Transform t, string path, List<string> lines)
	{
		if (!t.gameObject.activeInHierarchy) return;
		var texts = new List<string>();
		foreach (var c in t.GetComponents<Component>())
		{
			if (c is TextMesh tm && !string.IsNullOrEmpty(tm.text) && t.GetComponents<string_data>().Length == 0) texts.Add(tm.text);
			if (c is string_data sd && !string.IsNullOrEmpty(sd.data)) texts.Add(sd.data);
			if (c is string_data_old so && !string.IsNullOrEmpty(so.data)) texts.Add(so.data);
		}
		lines.Add(path + (texts.Count > 0 ? "  \"" + string.Join("\" \"", texts) + "\"" : ""));
		foreach (Transform child in t) List(child, path + "/" + child.name, lines);
	}

	static void Main()
	{
		Boot();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
	}
}
