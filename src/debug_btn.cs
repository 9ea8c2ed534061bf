/*
 * Debug toggle that writes large amounts of keys, stones, members, skills and stats straight into
 * GameSystem.guild. Each click flips GameSystem.debug_mode and shows or hides the child "text".
 * debug_on runs on every switch from off to on. skip is a lighter grant of the same kind, using
 * fixed counts and only rank 1 members and skills.
 */
using UnityEngine;

public class debug_btn : MonoBehaviour {
	
	/// <summary>
	/// Sets keys to 40/40/20/20, all four stone counts to 100, MaxFloor to 26 and fixed record
	/// counts.
	/// </summary>
	void skip () {
		GameSystem.guild.Key[0] = 40;
		GameSystem.guild.Key[1] = 40;
		GameSystem.guild.Key[2] = 20;
		GameSystem.guild.Key[3] = 20;

		GameSystem.guild.KyokaStone[0] = 100;
		GameSystem.guild.KyokaStone[1] = 100;
		GameSystem.guild.KyokaStone[2] = 100;
		GameSystem.guild.KyokaStone[3] = 100;

		GameSystem.guild.MaxFloor = 26;
		
		// Only character indices 0 to 24 are checked, and only members whose base rank is 1 are
		// added.
		for(int i=0; i < 25; i++){
			if(TableData.MemberBaseTable[i].Param.Rank == 1){
				GameSystem.guild.MemberPut((CHARACTOR_NO)i);
			}
		}
		
		GameSystem.guild.Records.Enemy = 150;
		GameSystem.guild.Records.Box = 50;
		GameSystem.guild.Records.Escape_Num = 30;
		GameSystem.guild.Records.FastClear_Num = 15;
		GameSystem.guild.Records.PerfectFloor_Num = 20;
		
		// Scans skill indices 0 to 78 and adds every skill whose Rank is 1.
		for(int i=0; i < 79; i++){
			if(TableData.SkillTable[i].Rank == 1){	
				GameSystem.guild.SkillPut(i);
			}
		}
	}
	
	/// <summary>
	/// Resets small_clear slots 0 to 2 to 0 and adds many members and skills. It also overwrites
	/// the base stats of Member_Box slots 0 to 3, so the box must already hold at least four
	/// entries.
	/// </summary>
	void debug_on () {
		
		GameSystem.guild.small_clear[0]=0;
		GameSystem.guild.small_clear[1]=0;
		GameSystem.guild.small_clear[2]=0;
		
		// Adds each of the 25 characters once.
		for(int i=0; i < 25; i++){
				GameSystem.guild.MemberPut((CHARACTOR_NO)i);
		}
		// Then adds 100 copies of character 0 and 100 copies of skill 8 on top of that.
		for(int i=0; i<100; i++){
			GameSystem.guild.MemberPut((CHARACTOR_NO)0);
			GameSystem.guild.SkillPut(8);
		}
		GameSystem.guild.Key[0] = 100;
		GameSystem.guild.Key[1] = 100;
		GameSystem.guild.Key[2] = 100;
		GameSystem.guild.Key[3] = 100;
		
		GameSystem.guild.KyokaStone[0] = 10000;
		GameSystem.guild.KyokaStone[1] = 10000;
		GameSystem.guild.KyokaStone[2] = 10000;
		GameSystem.guild.KyokaStone[3] = 10000;
		
		GameSystem.ticket = 100;
		
		// Adds every skill in 0 to 78 whose Rank is not 0, so these can duplicate the copies of
		// skill 8 above.
		for(int i=0; i < 79; i++){
			if(TableData.SkillTable[i].Rank != 0){	
				GameSystem.guild.SkillPut(i);
			}
		}
		
		// Slot 0 gets ability 46, HP 5000 and 500 in every other stat and resistance.
		GameSystem.guild.Member_Box[0].Member.BaseParam.Ability = 46;
		GameSystem.guild.Member_Box[0].Member.BaseParam.HP = 5000;
		GameSystem.guild.Member_Box[0].Member.BaseParam.AT = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.DF = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.AGI = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.DEX = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.INT= 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.A_Resist.SLASH = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.A_Resist.BLOW = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.A_Resist.THRUST = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.E_Resist.FIRE = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.E_Resist.WATER = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.E_Resist.WIND = 500;
		GameSystem.guild.Member_Box[0].Member.BaseParam.E_Resist.GROUND = 500;
		
		// Slots 1 to 3 each get HP 9999 and 999 in every other stat and resistance.
		GameSystem.guild.Member_Box[1].Member.BaseParam.HP = 9999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.AT = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.DF = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.AGI =  999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.DEX =  999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.INT =  999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.A_Resist.SLASH = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.A_Resist.BLOW = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.A_Resist.THRUST = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.E_Resist.FIRE = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.E_Resist.WATER = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.E_Resist.WIND = 999;
		GameSystem.guild.Member_Box[1].Member.BaseParam.E_Resist.GROUND = 999;
		
		GameSystem.guild.Member_Box[2].Member.BaseParam.HP = 9999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.AT = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.DF = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.AGI = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.DEX = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.INT = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.A_Resist.SLASH = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.A_Resist.BLOW = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.A_Resist.THRUST = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.E_Resist.FIRE = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.E_Resist.WATER = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.E_Resist.WIND = 999;
		GameSystem.guild.Member_Box[2].Member.BaseParam.E_Resist.GROUND = 999;
		
		GameSystem.guild.Member_Box[3].Member.BaseParam.HP = 9999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.AT = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.DF = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.AGI = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.DEX = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.INT = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.A_Resist.SLASH = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.A_Resist.BLOW = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.A_Resist.THRUST = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.E_Resist.FIRE = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.E_Resist.WATER = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.E_Resist.WIND = 999;
		GameSystem.guild.Member_Box[3].Member.BaseParam.E_Resist.GROUND = 999;
	}
	
	/// <summary>
	/// Turning debug mode off only hides the text and clears the flag. Nothing granted by debug_on
	/// is taken back, and turning it on again grants everything again.
	/// </summary>
	void OnMouseDown(){
		if(!GameSystem.debug_mode){
			debug_on();
		
			transform.FindChild("text").gameObject.SetActive(true);
			
			GameSystem.debug_mode = true;
		}else{
			transform.FindChild("text").gameObject.SetActive(false);
			
			GameSystem.debug_mode = false;
		}
		
	}

	// Use this for initialization
	void Start () {
		// Each time this button starts, debug mode begins off and the text is hidden.
		transform.FindChild("text").gameObject.SetActive(false);
		GameSystem.debug_mode = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
