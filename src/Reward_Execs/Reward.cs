/*
 * Holds static reward hooks of two kinds. Each *_judge method takes a threshold and returns true
 * when a counter reaches it. The exception is no_judge, which returns true for any value. Each
 * *_exe method grants something to GameSystem.guild and shows a popup. param serves as a count,
 * rank, skill index or member number depending on the method. The class keeps no state of its own.
 */
using UnityEngine;

namespace Reward_Execs{
	public class Reward : MonoBehaviour {
		public static bool no_judge( int param){
			return true;
		}
		public static bool PerfectFloor_judge( int param){
			if(GameSystem.guild.Records.PerfectFloor_Num>=param)return true;
			return false;
		}
		/// <summary>
		/// Returns true once the guild holds at least as many rank-param members as the first 25
		/// MemberBaseTable entries have. For example, if 3 table entries have rank 2 and the box
		/// holds 3 rank-2 members, the result is true even if they are copies of one member.
		/// </summary>
		public static bool Yorishiro_Get_judge( int param){
			int yo_cnt=0,m_cnt=0;
			for(int i=0;i<25;i++){
				if(TableData.MemberBaseTable[i].Param.Rank!=param)continue;
				yo_cnt++;
			}

			for(int i=0;i<99;i++){
				// Box slots whose No.no is -1 are skipped and never counted.
				if(GameSystem.guild.Member_Box[i].Member.BaseParam.No.no==-1)continue;
				if(GameSystem.guild.Member_Box[i].Member.BaseParam.Rank!=param)continue;
				m_cnt++;
			}

			if(m_cnt>=yo_cnt)return true;

			return false;
		}
		public static bool Floor_Clear_judge( int param){
			if(GameSystem.guild.MaxFloor>=param)return true;
			return false;
		}

		public static bool Hakase_Clear_judge( int param){
			if(GameSystem.guild.Records.Hakase_Num>=param)return true;
			return false;
		}

		public static bool EnemyBuster_judge( int param){
			if(GameSystem.guild.Records.Enemy>=param)return true;
			return false;
		}
		public static bool Box_judge( int param){
			if(GameSystem.guild.Records.Box>=param)return true;
			return false;
		}
		public static bool Escape_judge( int param){
			if(GameSystem.guild.Records.Escape_Num>=param)return true;
			return false;
		}
		
		public static bool Custom_judge( int param){
			if(GameSystem.guild.Records.Kyoka_Num>=param)return true;
			return false;
		}

		public static bool FastClear_judge( int param){
			if(GameSystem.guild.Records.FastClear_Num>=param)return true;
			return false;
		}
		
		/// <summary>
		/// The three small*_clear judges differ only in which small_clear entry, 0 to 2, they
		/// compare.
		/// </summary>
		public static bool small0_clear_judge( int param){
			if(GameSystem.guild.small_clear[0]>=param)return true;
			return false;
		}

		public static bool small1_clear_judge( int param){
			if(GameSystem.guild.small_clear[1]>=param)return true;
			return false;
		}

		public static bool small2_clear_judge( int param){
			if(GameSystem.guild.small_clear[2]>=param)return true;
			return false;
		}

		public static void no_exe( int param){			
		}

		/// <summary>
		/// param is both the index passed to SkillPut and the SkillTable row that names the skill.
		/// The popup passes false with MemberBaseTable[0], where member rewards pass true and -1.
		/// </summary>
		public static void Skill_Get_exe( int param){
			int skill_num=param;
			GameSystem.guild.SkillPut(skill_num);

			string SFrameText=GameSystem.jtext.get_trap_msg(43,TableData.SkillTable[skill_num].name,1.ToString());//ｽｷﾙ01ｦ01個手に入れた！"
			StaticData_Common.CharaFrame_PopUp_Create(false,TableData.MemberBaseTable[0],skill_num,SFrameText);
		}

		public static void Yorishiro_Get_exe( int param){
			int rk=param;
			// Range's int upper bound is exclusive, so indexes run 0 to 24. Drawing repeats until
			// an entry of rank rk turns up, which requires such an entry to exist.
			int yo_no=UnityEngine.Random.Range(0,25);
			while(true){
				yo_no=UnityEngine.Random.Range(0,25);
				if(TableData.MemberBaseTable[yo_no].Param.Rank==rk)break;
			}
			GameSystem.guild.MemberPut( (CHARACTOR_NO)yo_no);
			
			string SFrameText=GameSystem.jtext.get_trap_msg(42,TableData.MemberBaseTable[yo_no].Param.Name,1.ToString());//"贄01ｦ01体手に入れた！"
			StaticData_Common.CharaFrame_PopUp_Create(true,TableData.MemberBaseTable[yo_no],-1,SFrameText);
		}
		/// <summary>
		/// Grants the same reward with the same popup as above, but uses param directly as the
		/// member number, with no rank check.
		/// </summary>
		public static void SiteiYorishiro_Get_exe( int param){
			int yo_no=param;
			GameSystem.guild.MemberPut( (CHARACTOR_NO)yo_no);
			
			string SFrameText=GameSystem.jtext.get_trap_msg(42,TableData.MemberBaseTable[yo_no].Param.Name,1.ToString());//"贄01ｦ01体手に入れた！"
			StaticData_Common.CharaFrame_PopUp_Create(true,TableData.MemberBaseTable[yo_no],-1,SFrameText);
		}
		public static void BlackKey_Get_exe( int param){
			// Adds param to Key slot 3, then shows a one-line info popup with sound 13.
			GameSystem.guild.Key[3]+=param;
			
			string key_txt=GameSystem.jtext.get_common_msg(37,param.ToString(),string.Empty);//カギを外套につけた！
			StaticData_Common.create_popup_info(key_txt,string.Empty,string.Empty,string.Empty,string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		}
		public static void Konseki_Get_exe( int param){
			// Each of the four entries gets the same param, so a param of 5 adds 5 to each, 20 in
			// total.
			GameSystem.guild.KyokaStone[0]+=param;
			GameSystem.guild.KyokaStone[1]+=param;
			GameSystem.guild.KyokaStone[2]+=param;
			GameSystem.guild.KyokaStone[3]+=param;
			
			string key2_txt=GameSystem.jtext.get_common_msg(28,param.ToString(),string.Empty);//錬金石を外套に入れた！
			StaticData_Common.create_popup_info(key2_txt,string.Empty,string.Empty,string.Empty,string.Empty);
			GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(13);
		}
	}
}
