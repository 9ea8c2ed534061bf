/*
 * Static helpers used by battle and menu code. Most methods load a prefab from Resources by path,
 * instantiate it and pass their arguments to a set method on one of its components. The rest are
 * formulas: damage, dodge and critical values, each with a ±10% roll from UnityEngine.Random and a
 * clamp, plus percent and per-mille chance checks. damage_calc2 reads the current room's two
 * elements from GameSystem.Tower. create_popup_info uses StringInGameObject to wrap long lines.
 */
using UnityEngine;

public class StaticData_Common : MonoBehaviour {

	/// <summary>
	/// Static reference that no method in this class reads or writes.
	/// </summary>
	public static fade_system fade_sys;

	// Attack elements (japanese_textdata.get_element_name)
	public const int ELEMENT_000_NOELEMENT = 0, ELEMENT_001_SLASH = 1, ELEMENT_002_BLOW = 2, ELEMENT_003_THRUST = 3, ELEMENT_004_FIRE = 4,
		ELEMENT_005_WATER = 5, ELEMENT_006_WIND = 6, ELEMENT_007_GROUND = 7, ELEMENT_008_TRICKEL = 8;
	// BattleParam.state_err ids: what each one does is in Unit.state_err_exe and the abilities that give it
	public const int STATE_ERR_NONE = ConstData.STATE_ERR_NONE, STATE_ERR_0_SHIBIRE = ConstData.STATE_ERR_POISON,
		STATE_ERR_1_POIZON = ConstData.STATE_ERR_SLEEP, STATE_ERR_2_CHARM = ConstData.STATE_ERR_CHARM, STATE_ERR_3_CONFUSION = ConstData.STATE_ERR_CURSE,
		STATE_ERR_4_SLEEP = ConstData.STATE_ERR_PARALYZE, STATE_ERR_5_ST_UP = ConstData.STATE_ERR_PARAM_UP, STATE_ERR_6_ST_DOWN = ConstData.STATE_ERR_PARAM_DOWN;
	// BattleParam.ud_param slots
	public const int UD_PARAM_1_SLASH = ConstData.UD_PARAM.AT, UD_PARAM_2_BLOW = ConstData.UD_PARAM.DF, UD_PARAM_3_THRUST = ConstData.UD_PARAM.AGI,
		UD_PARAM_4_WIND = ConstData.UD_PARAM.DEX, UD_PARAM_5_FIRE = ConstData.UD_PARAM.INT, UD_PARAM_6_WATER = ConstData.UD_PARAM.SLASH, UD_PARAM_9_GROUND = ConstData.UD_PARAM.FIRE;
	// get_common_msg ids
	public const int COMMONMSG_071_STATE_REGIST = 71, COMMONMSG_072_STATE_UP = 72, COMMONMSG_073_STATE_RESIST = 73;
	// Effect_Anim rows
	public const int EFFECT_019_CONSUME = 19, EFFECT_043_KYUSYU = 43;
	// Unit.action values
	public const int BATTLE_ACTION_000_ATTACK = ConstData.ACT.ATTACK, BATTLE_ACTION_001_SKILL = ConstData.ACT.SKILL, BATTLE_ACTION_002_ESCAPE = ConstData.ACT.ESCAPE;
	
	//ステータス詳細表示
	public static void create_StatusPrint( MEMBERBOX_NO bno ) {
		// Destroys any existing panel named StatusPrint so a new one replaces it; GameObject.Find
		// returns only the first match, so only one object is removed per call.
		if( GameObject.Find("StatusPrint") != null ){
			GameObject.Destroy(GameObject.Find("StatusPrint"));
		}
		
		// Requires an object named GameSystem in the scene; without it Find returns null and this
		// line throws.
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);
		
		Quaternion rotate = new Quaternion(0,0,0,-2);
		Vector3 d_pos = new Vector3(0f,0f,0f);
		GameObject pre = (GameObject)Resources.Load("Infinity/prefab/StatusPrint");
		GameObject sp_r = (GameObject)Instantiate(pre, d_pos, rotate);
		// The Find at the top of the next call looks the panel up by this name, so renaming the
		// clone is needed; otherwise Unity would name it StatusPrint(Clone).
		sp_r.name = "StatusPrint";
		// set is called on the StatusCustom child, which receives the member slot.
		sp_r.transform.FindChild("StatusCustom").GetComponent<StatusPrint>().set( (MEMBERBOX_NO)bno );
	}
		
	public static void Create_Popup_YesNo( string str1, string str2, PopUpYesNo.AFTER_EXE exe ){
		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		GameObject popup_base = (GameObject)Resources.Load("Common/prefab/PopUp_YesNo");
		// Earlier popups are not removed here, so repeated calls stack several at z = -3.
		GameObject popup = (GameObject)Instantiate(popup_base, new Vector3(0,0,-3), rotate);
		popup.GetComponent<PopUpYesNo>().set( str1, str2, exe );
		popup.name = "YesNo_Popup";
	}
	
	public static void create_cut_in( Sprite image, string a_name ){
		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		GameObject popup_base = (GameObject)Resources.Load("Infinity/prefab/cut_in");
		GameObject popup = (GameObject)Instantiate(popup_base, new Vector3(0,0,-3), rotate);
		popup.GetComponent<cut_in>().set( image, a_name );
	}

	/// <summary>
	/// Same as create_cut_in but uses the cut_in_mob prefab, which also receives a size.
	/// </summary>
	public static void create_cut_in_mob( Sprite image, int size, string a_name ){
		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		GameObject popup_base = (GameObject)Resources.Load("Infinity/prefab/cut_in_mob");
		GameObject popup = (GameObject)Instantiate(popup_base, new Vector3(0,0,-3), rotate);
		popup.GetComponent<cut_in_mob>().set( image, size, a_name );
	}


	public static void create_popup( string str, GameObject target ){
		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		GameObject popup_base = (GameObject)Resources.Load("Common/prefab/PopDamage");
		// Placed 0.1 above the target's position, with z fixed at 0.1 whatever the target's depth.
		GameObject popup = (GameObject)Instantiate(popup_base, new Vector3(
		    target.transform.position.x,
		    target.transform.position.y + 0.1f,
		    0.1f
		    ), rotate);
		popup.GetComponent<string_data_old>().data = str;
	}
	public static void create_popup_size_color( string str, GameObject target, float sz, Color cl ){
		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		GameObject popup_base = (GameObject)Resources.Load("Common/prefab/popup_text");
		// Unlike create_popup, this uses the popup_text prefab at the target's exact x and y, with
		// a caller-chosen scale and colour.
		GameObject popup = (GameObject)Instantiate(popup_base, new Vector3(
			target.transform.position.x,
			target.transform.position.y,
			0.1f
		), rotate);
		popup.GetComponent<string_data>().data = str;
		popup.GetComponent<string_data>().scale = sz;
		popup.GetComponent<string_data>().color_change(cl);
	}
	public static void create_popup_green( string str, GameObject target ){
		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		GameObject popup_base = (GameObject)Resources.Load("Common/prefab/PopDamage");
		GameObject popup = (GameObject)Instantiate(popup_base, new Vector3(
			target.transform.position.x,
			target.transform.position.y,
			0.1f
		), rotate);
		popup.GetComponent<string_data_old>().data = str;
		popup.GetComponent<string_data_old>().color_change(new Color(0,255,255,255));
	}


	public static void DamagePrint( int n, GameObject target, string target_name, int element ){

		// First logs a battle message built from the target name, the element's name and the
		// amount, then shows the number as floating text; for example, n = 120 shows "120".
		RoomSystem.log_tbl.LogSet( GameSystem.jtext.get_battle_msg( "", target_name, GameSystem.jtext.get_element_name(
			element),n.ToString(),(int)LOG_TEXT_TYPE.BATTLE_DEFAULT ),(int)HISTORY_TEXT_TYPE.BATTLE ); 

		create_popup( ""+n, target );
	}

	//エフェクト
	public static void create_effect( int no, Vector3 target, bool cri_flg = false, bool ud_flg = false ){
		// Without cri_flg, one effect plays at the target. With cri_flg, two copies are placed 0.3
		// either side, vertically if ud_flg is set and horizontally otherwise, and the second is
		// rotated 180 on z or y. Example: target (1,2,0), cri_flg set, ud_flg clear gives
		// (0.7,2,0) and (1.3,2,0).
		Quaternion rotate = new Quaternion(0,0,0,0);
		GameObject EFmas = (GameObject)Resources.Load("Infinity/prefab/Room/EFFECT");
		GameObject EffectS;
		
		if( cri_flg == true ){
			if( ud_flg == true ){
				EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y-0.3f , target.z), rotate);
				rotate = new Quaternion(0f,0f,180f,0f);
				GameObject EffectS2 = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y+0.3f , target.z), rotate);
				EffectS2.GetComponent<effect>().PlayEffect( no );
			}else{
				EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x-0.3f, target.y , target.z), rotate);
				rotate = new Quaternion(0f,180f,0f,0f);
				GameObject EffectS2 = (GameObject)Instantiate(EFmas,new Vector3( target.x+0.3f, target.y , target.z), rotate);
				EffectS2.GetComponent<effect>().PlayEffect( no );
			}
		}else{
			EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y , target.z), rotate);
		}
		EffectS.GetComponent<effect>().PlayEffect( no );

	}
	
	//エフェクト(一部は上下逆拒否)
	public static void create_effect_ud_reverse( int no, Vector3 target, bool cri_flg, bool ud_flg ){
		// Same layout as create_effect, but the single or first effect starts with the z-180
		// rotation, and in the vertical pair the second copy gets the other rotation.
		Quaternion rotate = new Quaternion(0,0,180,0);
		GameObject EFmas = (GameObject)Resources.Load("Infinity/prefab/Room/EFFECT");
		GameObject EffectS;
		
		if( cri_flg == true ){
			if( ud_flg == true ){
				EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y-0.3f , target.z), rotate);
				rotate = new Quaternion(0f,0f,0f,0f);
				GameObject EffectS2 = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y+0.3f , target.z), rotate);
				EffectS2.GetComponent<effect>().PlayEffect( no );
			}else{
				EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x-0.3f, target.y , target.z), rotate);
				rotate = new Quaternion(0f,180f,0f,0f);
				GameObject EffectS2 = (GameObject)Instantiate(EFmas,new Vector3( target.x+0.3f, target.y , target.z), rotate);
				EffectS2.GetComponent<effect>().PlayEffect( no );
			}
		}else{
			EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y , target.z), rotate);
		}
		EffectS.GetComponent<effect>().PlayEffect( no );
	}
	
	public static void create_effect_delay( int no, Vector3 target, bool cri_flg, bool ud_flg, float delay ){
		Quaternion rotate = new Quaternion(0,0,0,0);
		GameObject EFmas = (GameObject)Resources.Load("Infinity/prefab/Room/EFFECT");
		GameObject EffectS;
		
		if( cri_flg == true ){
			if( ud_flg == true ){
				EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y-0.3f , target.z), rotate);
				rotate = new Quaternion(0f,0f,180f,0f);
				GameObject EffectS2 = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y+0.3f , target.z), rotate);
				EffectS2.GetComponent<effect>().PlayEffect( no );
			}else{
				EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x-0.3f, target.y , target.z), rotate);
				rotate = new Quaternion(0f,180f,0f,0f);
				GameObject EffectS2 = (GameObject)Instantiate(EFmas,new Vector3( target.x+0.3f, target.y , target.z), rotate);
				EffectS2.GetComponent<effect>().PlayEffect( no );
			}
		}else{
			EffectS = (GameObject)Instantiate(EFmas,new Vector3( target.x, target.y , target.z), rotate);
		}
		// The delay goes only to this effect; in a critical pair the second copy plays at once.
		EffectS.GetComponent<effect>().PlayEffect( no, delay );
	}

	public static int damage_calc1( float at, float df, float u_resist, float t_resist ){
		//単純式
		float damage = at * 0.2f + at * 0.6f * ( at / df ) ;
		if( damage > at * 1.5f ){
		damage = at * 1.5f;
		}
		// Rolls within ±10%, so 80 becomes 72 to 88 before the resistances apply.
		damage = Random.Range( damage * 0.9f, damage * 1.1f );

		//属性による影響
		damage *= u_resist;//攻撃側耐性
		damage /= t_resist;//防御側耐性

		// Clamped to 1..99999; a t_resist of zero gives infinity, which ends at 99999.
		if( damage < 1f )
		damage = 1f;

		if( damage > 99999f )
		damage = 99999f;

		return (int)damage;
	}
	
	public static int damage_calc2( float based, float int1, float int2, float a_resist1, float a_resist2, float d_resist1, float d_resist2, int a_el1, int a_el2, int u_element ){
		//知力差による攻撃力補正
		float sub_for_int = 1f;
		// Each point by which int1 exceeds int2 adds 1%, with a floor of 0.5. Example: int1 = 150,
		// int2 = 100 gives 1.5, so damage = based/2 + based/2 × 1.5 = 1.25 × based. The 10 × based
		// cap is reached only at a factor of 19, an int gap of 1800.
		sub_for_int +=  ( int1 - int2 ) * 0.01f ;
		if( sub_for_int < 0.5f ) 
		sub_for_int = 0.5f;

		//基礎火力_intを加味
		float damage = based / 2f + ( ( based / 2f ) * sub_for_int ) ;
		if( damage > based * 10f )
			damage = based * 10f;

		//基礎火力に影響
		damage /= d_resist1;
		damage /= d_resist2;
		damage *= a_resist1;
		damage *= a_resist2;

		damage = Random.Range( damage * 0.9f, damage * 1.1f );


		//ダンジョン補正
		switch( GameSystem.Tower.Now_Room().RoomElement1 ){
		case 0:
			if( a_el1 == 4 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 4 ) damage = (int)( damage * 1.1f );
			break;
		case 1:
			if( a_el1 == 5 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 5 ) damage = (int)( damage * 1.1f );
			break;
		case 2:
			if( a_el1 == 6 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 6 ) damage = (int)( damage * 1.1f );
			break;
		case 3:
			if( a_el1 == 7 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 7 ) damage = (int)( damage * 1.1f );
			break;
		}
		// The second room element and then u_element apply the same table, so up to six boosts can
		// stack, about 1.77 times.
		switch( GameSystem.Tower.Now_Room().RoomElement2 ){
		case 0:
			if( a_el1 == 4 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 4 ) damage = (int)( damage * 1.1f );
			break;
		case 1:
			if( a_el1 == 5 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 5 ) damage = (int)( damage * 1.1f );
			break;
		case 2:
			if( a_el1 == 6 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 6 ) damage = (int)( damage * 1.1f );
			break;
		case 3:
			if( a_el1 == 7 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 7 ) damage = (int)( damage * 1.1f );
			break;
		}
		//精霊補正
		switch( u_element ){
		case 0:
			if( a_el1 == 4 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 4 ) damage = (int)( damage * 1.1f );
			break;
		case 1:
			if( a_el1 == 5 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 5 ) damage = (int)( damage * 1.1f );
			break;
		case 2:
			if( a_el1 == 6 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 6 ) damage = (int)( damage * 1.1f );
			break;
		case 3:
			if( a_el1 == 7 ) damage = (int)( damage * 1.1f );
			if( a_el2 == 7 ) damage = (int)( damage * 1.1f );
			break;
		}

		//耐久補正
		damage /= 1f + int2 / 250f;

		// Before this, damage is divided by 1 + int2/250, so int2 = 250 halves it. It is then
		// raised to at least 30% of based and capped at 99999.
		if( damage < based * 0.3f )
			damage = based * 0.3f;

		if( damage > 99999f )
			damage = 99999f;

		return (int)damage;
	}

	public static int doge_calc( int dex, int agi ){
		// Example: agi = 100, dex = 50 gives (int)(5 + 9.5) = 14, rolled to 12.6..15.4 and
		// truncated. The value is capped at 50 before the roll and floored at 1 after it.
		int s = (int)( agi * 0.05f + 5f * ( agi * 0.95f ) / dex ) ;
		if( s > 50 ) s = 50;
		s = (int)Random.Range( s * 0.9f, s * 1.1f ); 
		if( s < 1 ) s = 1;
		return s;
	}

	public static int cri_calc( int dex ){
		// Example: dex = 200 gives 5. The cap of 15 is reached at dex 700, and after the ±10% roll
		// and truncation the result is at least 1.
		float s = 1f + dex / 50f;
		if( s > 15f ) s = 15f;
		s = (int)Random.Range( s * 0.9f, s * 1.1f );
		if( s < 1f ) s = 1f;
		return (int)s;
	}

	public static bool randjudge_100( int kakuritsu ){
		// Random.Range with int arguments excludes the maximum, so r is 1..100. A value of 30
		// succeeds 30% of the time; 0 or less never succeeds, and 100 or more always does.
		int r = Random.Range( 1, 100 + 1 );
		if( r > kakuritsu ) return false;
		return true;
	}
	public static bool randjudge_1000( int kakuritsu ){
		// Per-mille version: r is 1..1000, so kakuritsu = 25 succeeds 2.5% of the time.
		int r = Random.Range( 1, 1000 + 1 );
		if( r > kakuritsu ) return false;
		return true;
	}

	public static void create_popup_info( string t1, string t2, string t3, string t4, string t5 ){

		//プレファブ読み込み
		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		GameObject popup_yesno = (GameObject)Resources.Load("Infinity/prefab/pop_up");
		GameObject popup = (GameObject)Instantiate(popup_yesno,
		    new Vector3( GameObject.Find("MainCamera").transform.position.x, GameObject.Find("MainCamera").transform.position.y, -8),
		    rotate);

		// Spawned at the camera's x and y at z = -8 and parented to the camera so it moves with
		// it.
		popup.transform.parent = GameObject.Find("MainCamera").transform;

		string[] ts = new string[5];
		ts[0] = t1;
		ts[1] = t2;
		ts[2] = t3;
		ts[3] = t4;
		ts[4] = t5;

		string[] ts2 = new string[5];
		// Blank strings fill the slots that no input line reaches.
		for( int i = 0; i < 5; i ++ ){
			ts2[i] = "";
		}

		string rt1 = "";
		string rt2 = "";
		int znkc = 0;
		// Texts over 15 characters are split once into two lines, so a 20-character text gives 15
		// + 5. Output stops at 5 lines, and anything after that is dropped; a null input throws at
		// Length.
		for( int i = 0; i < 5; i ++ ){
			if( ts[i].Length > 15 ){
				StringInGameObject( (string)ts[i] , 15, ref rt1, ref rt2 );
				ts2[znkc] = rt1;
				znkc += 1;
				if( znkc >= 5 ) break;
				ts2[znkc] = rt2;
				znkc += 1;
				if( znkc >= 5 ) break;
			} else {
				ts2[znkc] = ts[i];
				znkc += 1;
				if( znkc >= 5 ) break;
			}
		}

		popup.GetComponent<PopUp_Frame>().set(ts2[0],ts2[1],ts2[2],ts2[3],ts2[4]);
	}



	public static void CharaFrame_PopUp_Create( bool mem_flg, MemberBaseParam mem, int skillno, string msg ){

		Quaternion rotate = new Quaternion(0f,0f,0f,0f);
		
		GameObject PopUp_base = (GameObject)Resources.Load("Infinity/prefab/Room/CharaFrame_PopUp");
		GameObject PopUp = (GameObject)Instantiate(PopUp_base, new Vector3(0,0,-3), rotate);
		// mem_flg picks which set call runs; the argument for the other branch is ignored.
		if( mem_flg == true ){
			PopUp.GetComponent<CharaFrame_PopUp>().set_member( mem, msg );
		} else {
			PopUp.GetComponent<CharaFrame_PopUp>().set_skill( skillno, msg );
		}
	}
	


		/// <summary>
		/// Up to num characters, rt1 holds the whole string and rt2 becomes empty. Otherwise the
		/// split is at num, for example "abcdef" with 4 gives "abcd" and "ef". rt2 can still be
		/// longer than num.
		/// </summary>
		public static void StringInGameObject( string str, int num, ref string rt1, ref string rt2 ){
		if( str.Length <= num ){
			rt1 = str;
			rt2 = "";
		}else {
			rt1 = str.Substring(0, num);
			rt2 = str.Substring(num);
		}
	}


}
