/*
 * Runs a character-enhancement screen where stones of the member's element are spent to raise
 * stats, and lets a member swap skills. StatusCustom.set builds one row per stat from the Updown
 * prefab, and each row carries an st_updown tagged with a parameter name. Pending raises go into
 * BattleParam while BaseParam holds committed values, and the static StatusCustom.used_const
 * tallies stones spent since the last commit. st_exe copies BattleParam into BaseParam and clears
 * the tally, while st_cancel and st_next_chara restore BattleParam and refund the tally. Every
 * handler acts on GameSystem.SelectMember, and update_print only works after set has created the
 * row objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class StatusCustom : MonoBehaviour {
  /// <summary>
  /// Stones spent on uncommitted raises, summed by st_updown and refunded or cleared by st_cancel,
  /// st_next_chara and st_exe; being static it survives across StatusCustom instances until init
  /// clears it.
  /// </summary>
  static public int used_const; //クラス存続中の贅沢消費
  /// <summary>
  /// Member shown by set; update_print reads the member again through this box number.
  /// </summary>
  public MEMBERBOX_NO chara_bno;

  /// <summary>
  /// Row objects created in set and rewritten in place by update_print, so they stay null until set
  /// has run.
  /// </summary>
  GameObject txt_stone, txt_skill_num, txt_hp, txt_at, txt_df, txt_agi, txt_dex, txt_int, txt_kyokanum;
  GameObject txt_r_slash, txt_r_blow, txt_r_thrust, txt_r_fire, txt_r_water, txt_r_wind, txt_r_ground;
  /// <summary>
  /// Computed in Start from training state and member count; it picks which of the
  /// commit/cancel/cost children set shows.
  /// </summary>
  bool no_kyoka_flg;
  /// <summary>
  /// Instantiates the shared String prefab at posi with a zero quaternion and sets its text, a 0.5
  /// scale and set_posi 1.
  /// </summary>
  GameObject create_stringdata(string text, Vector3 posi)
  {
    Quaternion rotation = new Quaternion(0,0,0,0);
    GameObject StringObject = (GameObject)Resources.Load ("Common/prefab/String");
    GameObject p_data = (GameObject)Instantiate(StringObject, posi, rotation);
    p_data.GetComponent<string_data>().data = text;
    p_data.GetComponent<string_data>().scale = 0.5f;
    p_data.GetComponent<string_data>().set_posi = 1;
    return p_data;
  }
  /// <summary>
  /// Builds one stat row: the Updown prefab's "text" child gets the label, and its "upmark" child's
  /// st_updown gets name, which cost_check and OnMouseDown switch on. The object is renamed
  /// "updown_"+name so rows can be told apart in the hierarchy.
  /// </summary>
  GameObject create_updown(string name, string text, Vector3 posi)
  {
    Quaternion rotation = new Quaternion(0,0,0,0);
    GameObject StringObject = (GameObject)Resources.Load ("Infinity/prefab/Town/Updown");
    GameObject updown = (GameObject)Instantiate(StringObject, posi, rotation);
    updown.transform.Find("text").GetComponent<string_data>().data      = text;
    updown.transform.Find("text").GetComponent<string_data>().scale     = 0.5f;
    updown.transform.Find("text").GetComponent<string_data>().set_posi  = 1;
    
    updown.transform.Find("upmark").GetComponent<st_updown>().param_name = name;
    
    updown.name = "updown_" + name;
    return updown;
  }
  /// <summary>
  /// Fills the whole panel for bno: control visibility, portrait sprites chosen by element and
  /// number, ability and skill labels, the element mark, then both stat columns. Every call
  /// instantiates new rows and overwrites the txt_ fields without destroying the old ones, so later
  /// refreshes go through update_print.
  /// </summary>
  public void set(MEMBERBOX_NO bno)   {
    // When enhancement is blocked, only the no_kyoka notice shows; otherwise the commit, cancel
    // and cost children show instead.
    if (no_kyoka_flg) {
      transform.FindChild ("no_kyoka").gameObject.SetActive (true);
      transform.FindChild ("kakutei").gameObject.SetActive (false);
      transform.FindChild ("torikesi").gameObject.SetActive (false);
      transform.FindChild ("cost").gameObject.SetActive (false);
    } else {
      transform.FindChild ("no_kyoka").gameObject.SetActive(false);
      transform.FindChild ("kakutei").gameObject.SetActive (true);
      transform.FindChild ("torikesi").gameObject.SetActive (true);
      transform.FindChild ("cost").gameObject.SetActive (true);
    }
    // Stored before the member lookup so update_print and later refreshes read the same box.
    chara_bno = bno;
    MemberParam mp = GameSystem.guild.Member_Box[bno.no].Member;
    GameObject.Find ("label_name").GetComponent<yorisiro_info_Popup> ().set (mp.BaseParam.No.no);
    transform.FindChild ("Chara").GetComponent<yorisiro_info_Popup> ().set (mp.BaseParam.No.no);
    transform.FindChild ("Chara/chara").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Yorishiro_Image [(int)mp.BaseParam.No];
    transform.FindChild ("Chara/back").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBack (mp.BattleParam.Element, mp.BaseParam.No);
    transform.FindChild ("Chara/frame").GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.get_CardBackFrame (mp.BattleParam.Element, mp.BaseParam.No);

    // Layout: the left column sits at x=-3.33 and the right at x=0.65, both start at y=2.0, and
    // each row drops 0.7. For example, the left row with w_cnt 2 (HP) lands at y=2.0-1.4=0.6.
    int w_cnt = 0;
    float base_margin = 0.7f;
    japanese_textdata jpt = new japanese_textdata ();
    float LeftSideStart = -3.33f;
    float LeftSideStart_Y = 2.0f;
    float RightSideStart_Y = 2.0f;
    float smallMarin = 0.65f;
    
    GameObject.Find ("label_name/text").GetComponent<string_data> ().data = mp.BaseParam.Name;

    GameObject.Find ("label_abirity").GetComponent<btn_abirityInfo>().set (mp.BaseParam.Ability);
    GameObject.Find ("label_atskill").GetComponent<btn_skillInfo>().set (mp.BaseParam.at_skill);
    GameObject lb_sk = GameObject.Find ("label_skill");
    lb_sk.GetComponent<btn_skillInfo>().set (mp.BattleParam.skill);
	

	// All four marks are hidden first, so only the mark for the current element stays on; an
	// element outside these four cases shows none.
	transform.FindChild ("stone/mark_fire").gameObject.SetActive(false);
	transform.FindChild ("stone/mark_ground").gameObject.SetActive(false);
	transform.FindChild ("stone/mark_water").gameObject.SetActive(false);
	transform.FindChild ("stone/mark_wind").gameObject.SetActive(false);
    switch (mp.BaseParam.Element) {
    case Element.FIRE:   transform.FindChild ("stone/mark_fire").gameObject.SetActive(true); break;
    case Element.WATER:  transform.FindChild ("stone/mark_water").gameObject.SetActive(true); break;
    case Element.WIND:   transform.FindChild ("stone/mark_wind").gameObject.SetActive(true); break;
    case Element.GROUND: transform.FindChild ("stone/mark_ground").gameObject.SetActive(true); break;
    }


    // Left column rows 0 to 7 run from y=2.0 down to INT at 2.0-0.7*7=-2.9.
    w_cnt = 0;
    txt_kyokanum = create_updown ("KyokaNum", jpt.get_status_text (9) + jpt.numeric_changer (mp.BattleParam.Kyoka_Num.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    // The enhancement-count row has its raise button hidden, so that count changes only as a side
    // effect of other raises.
    txt_kyokanum.transform.FindChild("upmark").gameObject.SetActive(false);
    txt_skill_num = create_updown ("skill_num", jpt.get_status_text (10) + jpt.numeric_changer (mp.BattleParam.skill_num.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_hp = create_updown ("HP", "HP" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.HP.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_at = create_updown ("AT", "AT" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.AT.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_df = create_updown ("DF", "DF" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.DF.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_agi = create_updown ("AGI", "AGI" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.AGI.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_dex = create_updown ("DEX", "DEX" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.DEX.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_int = create_updown ("INT", "INT" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.INT.ToString ()),
      new Vector3 (LeftSideStart, LeftSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;

    // The right column starts at w_cnt 1, so the first resistance row sits one step lower, at
    // y=1.3, than the left column's first row.
    w_cnt = 1;
    // Resistances are stored as integers and shown divided by 100 with two decimals; for example,
    // SLASH 125 displays as 1.25.
    txt_r_slash = create_updown ("slash", jpt.get_element_name (1) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.A_Resist.SLASH / 100.0f).ToString ("0.00")),
      new Vector3 (smallMarin, RightSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_r_blow = create_updown ("blow", jpt.get_element_name (2) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.A_Resist.BLOW / 100.0f).ToString ("0.00")),
      new Vector3 (smallMarin, RightSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_r_thrust = create_updown ("thrust", jpt.get_element_name (3) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.A_Resist.THRUST / 100.0f).ToString ("0.00")),
      new Vector3 (smallMarin, RightSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_r_fire = create_updown ("fire", jpt.get_element_name (4) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.FIRE / 100.0f).ToString ("0.00")),
      new Vector3 (smallMarin, RightSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_r_water = create_updown ("water", jpt.get_element_name (5) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.WATER / 100.0f).ToString ("0.00")),
      new Vector3 (smallMarin, RightSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_r_wind = create_updown ("wind", jpt.get_element_name (6) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.WIND / 100.0f).ToString ("0.00")),
      new Vector3 (smallMarin, RightSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;
    txt_r_ground = create_updown ("ground", jpt.get_element_name (7) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.GROUND / 100.0f).ToString ("0.00")),
      new Vector3 (smallMarin, RightSideStart_Y - base_margin * w_cnt, 0)); w_cnt++;

  }
  /// <summary>
  /// Rewrites the text of every row created by set using the member's current BattleParam, and also
  /// refreshes the skill label and the stone display. Handlers call it after each change, so it
  /// needs set to have run first, or the txt_ fields are null.
  /// </summary>
  public void update_print() {
    MemberParam mp = GameSystem.guild.Member_Box[chara_bno.no].Member;
    japanese_textdata jpt = new japanese_textdata ();
    GameObject lb_sk = GameObject.Find ("label_skill");
    lb_sk.GetComponent<btn_skillInfo>().set (mp.BattleParam.skill);
	GameObject.Find("stone").GetComponent<StoneInfo>().update_set();

    txt_kyokanum .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_status_text (9) + jpt.numeric_changer (mp.BattleParam.Kyoka_Num.ToString ());
    txt_skill_num.transform.Find ("text").GetComponent<string_data> ().data = jpt.get_status_text (10) + jpt.numeric_changer (mp.BattleParam.skill_num.ToString ());
    txt_hp       .transform.Find ("text").GetComponent<string_data> ().data = "HP" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.HP.ToString ());
    txt_at       .transform.Find ("text").GetComponent<string_data> ().data = "AT" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.AT.ToString ());
    txt_df       .transform.Find ("text").GetComponent<string_data> ().data = "DF" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.DF.ToString ());
    txt_agi      .transform.Find ("text").GetComponent<string_data> ().data = "AGI" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.AGI.ToString ());
    txt_dex      .transform.Find ("text").GetComponent<string_data> ().data = "DEX" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.DEX.ToString ());
    txt_int      .transform.Find ("text").GetComponent<string_data> ().data = "INT" + jpt.get_status_text (6) + jpt.numeric_changer (mp.BattleParam.INT.ToString ());

    txt_r_slash  .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_element_name (1) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.A_Resist.SLASH / 100.0f).ToString ("0.00"));
    txt_r_blow   .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_element_name (2) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.A_Resist.BLOW  / 100.0f).ToString ("0.00"));
    txt_r_thrust .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_element_name (3) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.A_Resist.THRUST/ 100.0f).ToString ("0.00"));
    txt_r_fire   .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_element_name (4) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.FIRE  / 100.0f).ToString ("0.00"));
    txt_r_water  .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_element_name (5) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.WATER / 100.0f).ToString ("0.00"));
    txt_r_wind   .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_element_name (6) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.WIND  / 100.0f).ToString ("0.00"));
    txt_r_ground .transform.Find ("text").GetComponent<string_data> ().data = jpt.get_element_name (7) + jpt.get_status_text (6) + jpt.numeric_changer ((mp.BattleParam.E_Resist.GROUND/ 100.0f).ToString ("0.00"));
  }
  /// <summary>
  /// Clears the spent-stone tally; st_exe calls this after committing, so a later cancel refunds
  /// nothing for the committed raises.
  /// </summary>
  public void init () {
    used_const = 0;
  }
  // Use this for initialization
  void Start () {
    // Counts the member's Member_Num plus each of the four party slots that compares equal to the
    // selected member. A total of 0 or less, or active training (onoff 1), blocks enhancement.
    int num = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member_Num;
    for (int i = 0; i < 4; i++) {
      if (GameSystem.guild.PartyMember [i] == GameSystem.SelectMember) {
        num++;
      }
    }

    if (GameSystem.guild.Member_Box [GameSystem.SelectMember.no].training.onoff == 1 || num <= 0) {
      no_kyoka_flg = true;
    } else {
      no_kyoka_flg = false;
    }
    // The tally is cleared before set runs, so a fresh screen starts with nothing to refund.
    init ();
    if (GameSystem.SelectMember.no != -1) {
      set (GameSystem.SelectMember);
        
    }
  }

  // Update is called once per frame
  void Update () {

  }
}
/// <summary>
/// Equips the skill chosen in the guild's skill box on the selected member and commits it straight
/// to BaseParam, without waiting for st_exe.
/// </summary>
public class skillget_exe : MonoBehaviour {
	void OnMouseDown() {
   // A value of -1 means no skill box entry is selected; the click is rejected with sound 0, the
   // id this file plays for refused actions.
   if (SkillGetSystem.select_skillbox_no == -1) {
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (0);
      return;
    }
    MemberParam mp = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;

    // Choosing the skill already equipped is rejected, so the stock is not taken and put back for
    // nothing.
    if (mp.BattleParam.skill == GameSystem.guild.SkillBox [SkillGetSystem.select_skillbox_no].skill_no) {
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (0);
      return;
    }
    // Both skill numbers are read while select_skillbox_no is still valid, because it is reset to
    // -1 a few lines later.
    int take_old = mp.BattleParam.skill;
    int take_new = GameSystem.guild.SkillBox [SkillGetSystem.select_skillbox_no].skill_no;
    mp.BattleParam.skill = GameSystem.guild.SkillBox [SkillGetSystem.select_skillbox_no].skill_no;
    mp.BaseParam.skill = mp.BattleParam.skill;
    // The new skill is taken out of the guild stock and the old one is returned, so the pool and
    // the equipped skill change together.
    GameSystem.guild.SkillTake (take_new);
    GameSystem.guild.SkillPut (take_old);
    
    SkillGetSystem.select_skillbox_no = -1;
    // The skill list is rebuilt after the swap so it reflects the changed stock, then the
    // selection state is reset.
    GameSystem.ListObj.GetComponent<List> ().make_SkillBox ("SkillGet", false);
    SkillGetSystem.init ();
    // The message uses BaseParam.skill, which was just set to the new skill, so it names the newly
    // equipped skill.
    StaticData_Common.create_popup_info (GameSystem.jtext.get_common_msg (32,mp.BaseParam.Name , TableData.SkillTable[mp.BaseParam.skill].name),
      string.Empty,string.Empty,string.Empty,string.Empty);
    GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (13);
    // The swap is saved at once, because it was written to BaseParam.
    Userdata.Save ();
  }
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
/// <summary>
/// Moves the selection on the skill screen to the next or previous entry of
/// SkillGetSystem.mem_list, wrapping at both ends.
/// </summary>
public class skillget_next_chara : MonoBehaviour {
  public bool next_flg;
	void OnMouseDown() {	
    // Finds the current member's position in mem_list. If it is absent, the selection stays the
    // same, but the sound and init still run.
    for (int i = 0; i < SkillGetSystem.mem_list.Length; i++) {
      if (SkillGetSystem.mem_list [i] == GameSystem.SelectMember.no) {
        if (next_flg) {
          next_exe (i);
        } else {
          prev_exe (i);
        }
        break;
      }
    }
    GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (1);
    SkillGetSystem.init ();
  }
  /// <summary>
  /// Steps forward with wraparound; for example, with 3 entries and i=2 the selection becomes
  /// mem_list[0].
  /// </summary>
  void next_exe(int i) {
    if ((i + 1) >= SkillGetSystem.mem_list.Length) {
      GameSystem.SelectMember.no = SkillGetSystem.mem_list [0];
    } else {
      GameSystem.SelectMember.no = SkillGetSystem.mem_list [i+1];
    }
  }
  /// <summary>
  /// Steps back with wraparound; for example, with i=0 the selection becomes the last entry.
  /// </summary>
  void prev_exe(int i) {
    if ((i - 1) < 0) {
      GameSystem.SelectMember.no = SkillGetSystem.mem_list [SkillGetSystem.mem_list.Length-1];
    } else {
      GameSystem.SelectMember.no = SkillGetSystem.mem_list [i-1];
    }
  }
  // Use this for initialization
  void Start () {

  }

  // Update is called once per frame
  void Update () {

  }
}
/// <summary>
/// Throws away uncommitted raises for the selected member and refunds the stones they cost.
/// </summary>
public class st_cancel : MonoBehaviour {
  public bool se_sha;
	void OnMouseDown() {	
    MemberParam mp = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
    // BattleParamSet runs first, and then HP and skill_num are copied from BaseParam explicitly,
    // so those two also return to their committed values.
    mp.BattleParamSet ();
    mp.BattleParam.HP = mp.BaseParam.HP;
    mp.BattleParam.skill_num = mp.BaseParam.skill_num;
    // Refunds the whole tally to the stock of the member's element, because st_updown charged that
    // same stock; the tally is cleared so a second cancel refunds nothing.
    GameSystem.guild.KyokaStone [mp.BaseParam.Element] += StatusCustom.used_const;
    StatusCustom.used_const = 0;
    // When se_sha is set, the refund is silent; otherwise sound 2 plays.
    if (se_sha) {
    } else {
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (2);
    }
    GameObject.Find("StatusCustom").GetComponent<StatusCustom>().update_print();
  }
  // Use this for initialization
  void Start () {
	}

  // Update is called once per frame
  void Update () {
		
	}
}
/// <summary>
/// Commits pending raises after a yes/no confirmation.
/// </summary>
public class st_exe : MonoBehaviour {
	void OnMouseDown() {
    MemberParam mp = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
    // Kyoka_Num goes up once per accepted raise, so a BattleParam count that is not above the
    // committed count means there is nothing to commit.
    if (mp.BattleParam.Kyoka_Num <= mp.BaseParam.Kyoka_Num) {
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (0);
      return;
    }
    GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (1);
    string title = GameSystem.jtext.get_common_msg (67, string.Empty, string.Empty);
    string text  = GameSystem.jtext.get_common_msg (64, string.Empty, string.Empty);
    // exec runs only when the popup's yes is chosen, so the work is deferred.
    StaticData_Common.Create_Popup_YesNo (title, text, exec);
  }
  private void exec() {
    // The member is looked up again because the selection may have changed while the popup was
    // open, and the count is rechecked for the same reason.
    MemberParam mp = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
    if (mp.BattleParam.Kyoka_Num > mp.BaseParam.Kyoka_Num) {
      // Adds the number of newly committed raises to the guild record; for example, a committed
      // count of 10 and a pending count of 13 add 3.
      GameSystem.guild.Records.Kyoka_Num += (mp.BattleParam.Kyoka_Num - mp.BaseParam.Kyoka_Num);
    }
    StaticData_Common.create_popup_info (GameSystem.jtext.get_common_msg (65, mp.BaseParam.Name, string.Empty),
      string.Empty,string.Empty,string.Empty,string.Empty);
    GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (13);
    // Copies every field that st_updown or the skill screen can change from BattleParam into
    // BaseParam, making the pending values the committed ones.
    mp.BaseParam.Ability      = mp.BattleParam.Ability;
    mp.BaseParam.at_skill     = mp.BattleParam.at_skill;
    mp.BaseParam.skill        = mp.BattleParam.skill;
    mp.BaseParam.skill_num    = mp.BattleParam.skill_num;
    mp.BaseParam.HP           = mp.BattleParam.HP;
    mp.BaseParam.AT           = mp.BattleParam.AT;
    mp.BaseParam.DF           = mp.BattleParam.DF;
    mp.BaseParam.AGI          = mp.BattleParam.AGI;
    mp.BaseParam.DEX          = mp.BattleParam.DEX;
    mp.BaseParam.INT          = mp.BattleParam.INT;
    mp.BaseParam.Kyoka_Num    = mp.BattleParam.Kyoka_Num;
    mp.BaseParam.A_Resist     = mp.BattleParam.A_Resist;
    mp.BaseParam.E_Resist     = mp.BattleParam.E_Resist;
    // Clears the tally before refreshing, so the spent stones stay spent and a later cancel or
    // member switch cannot refund them.
    GameObject.Find("StatusCustom").GetComponent<StatusCustom>().init();
    GameObject.Find("StatusCustom").GetComponent<StatusCustom>().update_print();
    Userdata.Save ();
  }
  // Use this for initialization
  void Start () {
		
	}

  // Update is called once per frame
  void Update () {
		
	}
}
/// <summary>
/// Switches the status screen to the next or previous member in the shared List, first discarding
/// uncommitted raises.
/// </summary>
public class st_next_chara : MonoBehaviour {
  public  bool next_flg;
	void OnMouseDown() {
    MemberParam mp = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
    // Same revert and refund as st_cancel; without it the stones spent on the member being left
    // would stay deducted with the raises undone.
    mp.BattleParamSet ();
    mp.BattleParam.HP = mp.BaseParam.HP;
    mp.BattleParam.skill_num = mp.BaseParam.skill_num;
    GameSystem.guild.KyokaStone [mp.BaseParam.Element] += StatusCustom.used_const;
    StatusCustom.used_const = 0;
    // Finds the current member's position in the List; if it is absent, the selection stays the
    // same but the list is still closed and the scene change still runs.
    for (int i = 0; i < GameSystem.ListObj.GetComponent<List>().list.Length; i++) {
      if (GameSystem.ListObj.GetComponent<List> ().list [i] == GameSystem.SelectMember.no) {
        if (next_flg) {
          next_exe (i);
        } else {
          prev_exe (i);
        }
        break;
      }
    }
    // After the selection changes, the list is turned off and a change to the StatusCustom scene
    // is requested so the panel is built for the new member.
    GameSystem.ListObj.GetComponent<List>().ListOff();
    StaticData_Common.fade_sys.scene_change_on ("StatusCustom", false);
  }
  /// <summary>
  /// Steps forward through the List with wraparound to index 0 after the last entry.
  /// </summary>
  void next_exe(int i) {
    if ((i + 1) >= GameSystem.ListObj.GetComponent<List>().list.Length) {
      GameSystem.SelectMember.no = GameSystem.ListObj.GetComponent<List>().list [0];
    } else {
      GameSystem.SelectMember.no = GameSystem.ListObj.GetComponent<List>().list [i+1];
    }
  }
  /// <summary>
  /// Steps back through the List with wraparound to the last entry before index 0.
  /// </summary>
  void prev_exe(int i) {
    if ((i - 1) < 0) {
      GameSystem.SelectMember.no = GameSystem.ListObj.GetComponent<List>().list [GameSystem.ListObj.GetComponent<List>().list.Length-1];
    } else {
      GameSystem.SelectMember.no = GameSystem.ListObj.GetComponent<List>().list [i-1];
    }
  }
  // Use this for initialization
  void Start () {

  }

  // Update is called once per frame
  void Update () {

  }
}
/// <summary>
/// Raise button for one stat row; param_name is set by create_updown and selects both the cost and
/// the stat to raise.
/// </summary>
public class st_updown : MonoBehaviour {
  public string param_name;
  static Dictionary<string, int> cost_dat;
  static Dictionary<string, int> cost_element;

  /// <summary>
  /// Inclusive range check: true when min &lt;= target &lt;= max.
  /// </summary>
  bool judge_MinMax(int target, int min, int max) {
    if (target > max) {
      return false;
    }
    if (target < min) {
      return false;
    }
    return true;
  }
  /// <summary>
  /// Returns the stone price of one raise of param_name, or -1 when the stock of the member's
  /// element cannot cover it. The base price comes from the member's UpCost entry and grows with
  /// the pending enhancement count.
  /// </summary>
  int cost_check() {
    MemberParam mp = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
    int cost = 0;
    // An unmatched name leaves the cost at 0, which always passes the stock check; the stat switch
    // in OnMouseDown then changes nothing and refuses the click.
    switch (param_name) {
    case "skill_num":   cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.skill_num; break;
    case "HP":          cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.HP; break;
    case "AT":          cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.AT; break;
    case "DF":          cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.DF; break;
    case "AGI":         cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.AGI; break;
    case "DEX":         cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.DEX; break;
    case "INT":         cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.INT; break;
    case "slash":       cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.SLASH; break;
    case "blow":        cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.BLOW; break;
    case "thrust":      cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.THRUST; break;
    case "fire":        cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.FIRE; break;
    case "water":       cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.WATER; break;
    case "wind":        cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.WIND; break;
    case "ground":      cost = TableData.MemberBaseTable [mp.BaseParam.No.no].UpCost.GROUND; break;
    }
    // The price multiplier rises by 1 for every 25 enhancements, using integer division. For
    // example, base 3 with Kyoka_Num 30 gives 3*(1+1)=6, and with Kyoka_Num 24 it gives 3.
    cost *= (mp.BattleParam.Kyoka_Num /25)  + 1;
    
    // The pending (BattleParam) count sets the price, but the stock is checked against the element
    // stones as they are now, which already exclude earlier pending raises.
    if (GameSystem.guild.KyokaStone [mp.BaseParam.Element] >= cost) {
      return cost;
    } else {
      return -1;
    }
    
  }
  /// <summary>
  /// Tries one raise: it checks the price first, then the stat's range, and charges stones only if
  /// the stat actually changed.
  /// </summary>
  void OnMouseDown() {
    MemberParam mp = GameSystem.guild.Member_Box [GameSystem.SelectMember.no].Member;
    bool exec_flg = false;
    int cost = 0;
    // An unaffordable raise is rejected before any stat is touched.
    cost = cost_check ();
    if (cost == -1) {
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (0);
      return;
    }

    // Each case tests the value after the raise. skill_num may reach 7, HP rises by 5 up to 9999,
    // and the others rise by 1 up to 999. For example, HP 9995 would become 10000 and is refused.
    switch (param_name) {
    case "skill_num":
      if (judge_MinMax (mp.BattleParam.skill_num + 1, 1, 7)) {
        mp.BattleParam.skill_num++;
        exec_flg = true;
      }
      break;
    case "HP":
      if (judge_MinMax (mp.BattleParam.HP + 5, 1, 9999)) {
        mp.BattleParam.HP += 5;
          exec_flg = true;
        }
        break;
    case "AT":
      if (judge_MinMax (mp.BattleParam.AT + 1, 1, 999)) {
        mp.BattleParam.AT++;
        exec_flg = true;
      }
      break;
    case "DF":
      if (judge_MinMax (mp.BattleParam.DF + 1, 1, 999)) {
        mp.BattleParam.DF++;
        exec_flg = true;
      }
      break;
    case "AGI":
      if (judge_MinMax (mp.BattleParam.AGI + 1, 1, 999)) {
        mp.BattleParam.AGI++;
        exec_flg = true;
      }
      break;
    case "DEX":
      if (judge_MinMax (mp.BattleParam.DEX + 1, 1, 999)) {
        mp.BattleParam.DEX++;
        exec_flg = true;
      }
      break;
    case "INT":
      if (judge_MinMax (mp.BattleParam.INT + 1, 1, 999)) {
        mp.BattleParam.INT++;
        exec_flg = true;
      }
      break;
          
    case "slash":
      if (judge_MinMax (mp.BattleParam.A_Resist.SLASH + 1, 1, 999)) {
        mp.BattleParam.A_Resist.SLASH++;
        exec_flg = true;
      }
      break;
    case "blow":
      if (judge_MinMax (mp.BattleParam.A_Resist.BLOW + 1, 1, 999)) {
        mp.BattleParam.A_Resist.BLOW++;
        exec_flg = true;
      }
      break;
    case "thrust":
      if (judge_MinMax (mp.BattleParam.A_Resist.THRUST + 1, 1, 999)) {
        mp.BattleParam.A_Resist.THRUST++;
        exec_flg = true;
      }
      break;
    case "fire":
      if (judge_MinMax (mp.BattleParam.E_Resist.FIRE + 1, 1, 999)) {
        mp.BattleParam.E_Resist.FIRE++;
        exec_flg = true;
      }
      break;
    case "water":
      if (judge_MinMax (mp.BattleParam.E_Resist.WATER + 1, 1, 999)) {
        mp.BattleParam.E_Resist.WATER++;
        exec_flg = true;
      }
      break;
    case "wind":
      if (judge_MinMax (mp.BattleParam.E_Resist.WIND + 1, 1, 999)) {
        mp.BattleParam.E_Resist.WIND++;
        exec_flg = true;
      }
      break;
    case "ground":
      if (judge_MinMax (mp.BattleParam.E_Resist.GROUND + 1, 1, 999)) {
        mp.BattleParam.E_Resist.GROUND++;
        exec_flg = true;
      }
      break;
    }
    // Only a successful raise deducts the stones, adds them to the tally for a later refund and
    // counts one enhancement; a raise refused by its range costs nothing.
    if (exec_flg) {
      GameSystem.guild.KyokaStone [mp.BaseParam.Element] -= cost;
      StatusCustom.used_const += cost;
      mp.BattleParam.Kyoka_Num++;
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (2);
    } else {
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (0);
    }
    // The display is refreshed even after a refusal; the new count may also raise the next price
    // shown.
    GameObject.Find("StatusCustom").GetComponent<StatusCustom>().update_print();
  }
  // Use this for initialization
  void Start () {
		
	}

  // Update is called once per frame
  void Update () {

  }
}
public class stpr_next_chara : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
/// <summary>
/// Starts exploration after a yes/no confirmation, but only if the party is not empty.
/// </summary>
public class TansakuBtn : MonoBehaviour {
	void OnMouseDown() {
    bool inPartyFlg = false;
    // A party slot whose box number is -1 is empty; finding one filled slot is enough to continue.
    for (int i = 0; i < 4; i++) {
      if (GameSystem.guild.PartyMember [i].no != -1) {
        inPartyFlg = true;
        break;
      }
    }
    if (!inPartyFlg) {
      GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (0);
      return;
    }
    GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se (1);
    string p_title = GameSystem.jtext.get_common_msg (51, string.Empty, string.Empty);
    StaticData_Common.Create_Popup_YesNo (p_title, string.Empty, tansaku_exec);
  }
  /// <summary>
  /// Runs from the popup's yes: exploration starts, then a change to the room scene is requested.
  /// </summary>
  public void tansaku_exec(){
    GameSystem.tansaku_start ();
    StaticData_Common.fade_sys.scene_change_on ("room", false);
  }
  // Use this for initialization
  void Start () {
    
  }

  // Update is called once per frame
  void Update () {

  }
}
public class TitleBack : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
/// <summary>
/// Shows or hides town menu entries according to the guild's exploration and floor state, once at
/// Start.
/// </summary>
public class TownMenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
    // During exploration the whole menu is hidden.
    if (GameSystem.tansaku_flg) {
      gameObject.SetActive (false);
    }
    // Training appears only from MaxFloor 15; for example, 14 hides it and 15 keeps it.
    if (GameSystem.guild.MaxFloor < 15) {
      transform.FindChild ("training").gameObject.SetActive (false);
    }
    // With TaikenBanFLG set, exploration is hidden once NowFloor passes 20; floor 20 itself still
    // shows it.
    if (GameSystem.TaikenBanFLG && GameSystem.guild.NowFloor > 20) {
      transform.FindChild ("tansaku").gameObject.SetActive (false);
    }
  }
	
	// Update is called once per frame
	void Update () {
		
	}
}
