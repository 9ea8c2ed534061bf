/*
 * Fills an enemy information panel from a Unit. The enemy sprite is loaded on demand, and name,
 * ability and skill labels are written into existing child objects. Stats are then spawned as text
 * prefabs in two columns: the left column holds skill count, level, HP and, when cho_kaiseki is
 * set, five more stats; the right column holds seven resistances. Each row is placed by a row
 * counter times a fixed spacing, so the order of the create_text calls decides the layout.
 */
using UnityEngine;

public class MobPrint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Instantiates the shared text prefab at posi and parents it to this panel so it moves and is
	/// destroyed with it. The text is configured for sorting layer 11, half scale and upper-left
	/// anchoring.
	/// </summary>
	GameObject create_text(string name,string text,Vector3 posi){
		Quaternion rolat = new Quaternion (0, 0, 0, 0);
		GameObject load = (GameObject)Resources.Load ("Common/prefab/text");
		GameObject go = (GameObject)Instantiate (load, posi, rolat);
		go.transform.parent=gameObject.transform;
		go.transform.GetComponent<string_data> ().sortinglayer=11;
		go.transform.GetComponent<string_data> ().data = text;
		go.transform.GetComponent<string_data> ().scale = 0.5f;
		go.transform.GetComponent<string_data> ().set_posi = (int)POSI.UP_LEFT;
		return go;
	}

	public void set(Unit mobdata,bool cho_kaiseki){
		//バトルパラメーターから使います。
		BattleParam param = mobdata .get_BattleParam();
		
		
		//------画像がなかったらロードが必要ッ
		if(StaticData_Resource.Enemy_Image[mobdata.get_BaseParam().No.no]==null){
			// Enemy images are cached by the enemy's No.no, so only the first panel for a given
			// enemy triggers a load.
			StaticData_Resource.LoadEnemyImage(mobdata.get_BaseParam().No.no);
		}
		//------
		transform.FindChild ("Image").GetComponent<SpriteRenderer> ().sprite = 
			StaticData_Resource.Enemy_Image[mobdata.get_BaseParam().No.no];



		// dans is the row index and danseki the row spacing. Row k sits at y = 2.0 - 0.7k, so row
		// 2 lands at y = 0.6.
		int dans=0;
		float danseki=0.7f;
		japanese_textdata jtext = new japanese_textdata ();


		float x_posi=-2.7f;
		float y_posi=2.0f;

		float x_posi2= 0.5f;
		float y_posi2= 2.0f;

		//---名前
		transform.FindChild ("label_name/text").GetComponent<string_data>().data
			= mobdata.get_BaseParam().Name;
		//---特性
		transform.FindChild ("label_abirity/text").GetComponent<string_data>().data
			= TableData.AbilityTable [param.Ability].name;
		transform.FindChild ("label_abirity").GetComponent<btn_abirityInfo> ().abirity_no = param.Ability;
		//---斬撃
		transform.FindChild ("label_atskill/text").GetComponent<string_data>().data
			= TableData.SkillTable [param.at_skill].name;
		transform.FindChild ("label_atskill").GetComponent<btn_skillInfo> ().set(param.at_skill);
		//---戦技
		if (param.skill != -1) {
			transform.FindChild ("label_skill/text").GetComponent<string_data> ().data
				= TableData.SkillTable [param.skill].name;
			transform.FindChild ("label_skill").GetComponent<btn_skillInfo> ().set(param.skill);
		} else {
			transform.FindChild ("label_skill/text").GetComponent<string_data> ().data
				= string.Empty;
			transform.FindChild ("label_skill").GetComponent<btn_skillInfo> ().set(param.skill);
		}
		//---戦技CT
		create_text ("skill_num", jtext.get_status_text(10) + jtext.numeric_changer(param.skill_num.ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
		//---------
		dans++;
		//---Lv
		create_text ("LV", "LV" + jtext.get_status_text(6) + jtext.numeric_changer(mobdata.e_param.lv.ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
		dans++;
		//---HP
		create_text ("HP", "HP" + jtext.get_status_text(6) + jtext.numeric_changer(param.hp().ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
		dans++;

		// The extra stats take rows 3 to 7 of the left column. Without cho_kaiseki that column
		// stops at row 2 (HP).
		if (cho_kaiseki) {
			//---AT
			create_text ("AT","AT" + jtext.get_status_text(6) + jtext.numeric_changer(mobdata.e_param.BattleParam.at().ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
			dans++;
			//---DF
			create_text ("DF","DF" + jtext.get_status_text(6) + jtext.numeric_changer(mobdata.e_param.BattleParam.df().ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
			dans++;
			//---AGI
			create_text ("AGI","AGI" + jtext.get_status_text(6) + jtext.numeric_changer(mobdata.e_param.BattleParam.agi().ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
			dans++;
			//---DEX
			create_text ("DEX","DEX" + jtext.get_status_text(6) + jtext.numeric_changer(mobdata.e_param.BattleParam.dex().ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
			dans++;
			//---INT
			create_text ("INT","INT" + jtext.get_status_text(6) + jtext.numeric_changer(mobdata.e_param.BattleParam.Int().ToString ()), new Vector3(x_posi, y_posi - danseki * dans, 0));
			dans++;
		}
		//---耐性
		dans=2;
		// Resistances are stored scaled by 100 and shown with two decimals. For example, 150 is
		// shown as 1.50.
		create_text ("slash",jtext.get_element_name(1) + jtext.get_status_text(6) + jtext.numeric_changer((param.slash() / 100f).ToString ("0.00")), new Vector3(x_posi2, y_posi2 - danseki * dans, 0));
		dans++;
		create_text ("blow", jtext.get_element_name(2) + jtext.get_status_text(6) + jtext.numeric_changer((param.blow() / 100f).ToString ("0.00")), new Vector3( x_posi2, y_posi2 - danseki * dans, 0));
		dans++;
		create_text ("thrust", jtext.get_element_name(3) + jtext.get_status_text(6) + jtext.numeric_changer((param.thrust() / 100f).ToString ("0.00")), new Vector3(x_posi2, y_posi2 - danseki * dans, 0));
		dans++;
		create_text ("fire", jtext.get_element_name(4) + jtext.get_status_text(6) + jtext.numeric_changer((param.fire() / 100f).ToString ("0.00")), new Vector3(x_posi2, y_posi2 - danseki * dans, 0));
		dans++;
		create_text ("water",jtext.get_element_name(5) + jtext.get_status_text(6) + jtext.numeric_changer((param.water() / 100f).ToString ("0.00")), new Vector3(x_posi2, y_posi2 - danseki * dans, 0));
		dans++;
		create_text ("wind", jtext.get_element_name(6) + jtext.get_status_text(6) + jtext.numeric_changer((param.wind() / 100f).ToString ("0.00")), new Vector3(x_posi2, y_posi2 - danseki * dans, 0));
		dans++;
		create_text ("ground", jtext.get_element_name(7) + jtext.get_status_text(6) + jtext.numeric_changer((param.ground() / 100f).ToString ("0.00")), new Vector3(x_posi2, y_posi2 - danseki * dans, 0));
		dans++;
	}
}
