using UnityEngine;

public class TableData : MonoBehaviour {
	
	static public MemberBaseParam[] MemberBaseTable = null;
	static public EnemyBaseParam[] EnemyBaseTable = null;
	static public SkillParam[] SkillTable = null;
	static public AbilityParam[] AbilityTable = null;
	static public RewardParam[] RewardTable = null;
	static public int[] UpCostTable = null;
	static public EventParam[] EventTable = null;
	static public ChipsParam[] ChipsTable = null;
	static public ROOM_OK_ENEMYNO[] RoomOkEnemyTable = null;

	public static void TableInit(){
		RewardTable = new RewardParam[33];
		RewardTable[0].set(0,1,52, new RewardJudge(Reward_Execs.Reward.PerfectFloor_judge),new RewardExec(Reward_Execs.Reward.Skill_Get_exe));
		RewardTable[1].set(1,10,24, new RewardJudge(Reward_Execs.Reward.PerfectFloor_judge),new RewardExec(Reward_Execs.Reward.Skill_Get_exe));
		RewardTable[2].set(2,50,53, new RewardJudge(Reward_Execs.Reward.PerfectFloor_judge),new RewardExec(Reward_Execs.Reward.Skill_Get_exe));
		RewardTable[3].set(3,1,70, new RewardJudge(Reward_Execs.Reward.FastClear_judge),new RewardExec(Reward_Execs.Reward.Skill_Get_exe));	
		RewardTable[4].set(4,10,2, new RewardJudge(Reward_Execs.Reward.FastClear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[5].set(5,50,3, new RewardJudge(Reward_Execs.Reward.FastClear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[6].set(6,100,4, new RewardJudge(Reward_Execs.Reward.FastClear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[7].set(7,25,3, new RewardJudge(Reward_Execs.Reward.Floor_Clear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[8].set(8,50,3, new RewardJudge(Reward_Execs.Reward.Floor_Clear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[9].set(9,75,4, new RewardJudge(Reward_Execs.Reward.Floor_Clear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[10].set(10,100,4, new RewardJudge(Reward_Execs.Reward.Floor_Clear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[11].set(11,1,2, new RewardJudge(Reward_Execs.Reward.Yorishiro_Get_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[12].set(12,2,3, new RewardJudge(Reward_Execs.Reward.Yorishiro_Get_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[13].set(13,3,4, new RewardJudge(Reward_Execs.Reward.Yorishiro_Get_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[14].set(14,4,4, new RewardJudge(Reward_Execs.Reward.Yorishiro_Get_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[15].set(15,100,21, new RewardJudge(Reward_Execs.Reward.EnemyBuster_judge),new RewardExec(Reward_Execs.Reward.SiteiYorishiro_Get_exe));
		RewardTable[16].set(16,1000,3, new RewardJudge(Reward_Execs.Reward.EnemyBuster_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[17].set(17,5000,4, new RewardJudge(Reward_Execs.Reward.EnemyBuster_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[18].set(18,30,12, new RewardJudge(Reward_Execs.Reward.Box_judge),new RewardExec(Reward_Execs.Reward.SiteiYorishiro_Get_exe));
		RewardTable[19].set(19,250,3, new RewardJudge(Reward_Execs.Reward.Box_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[20].set(20,500,4, new RewardJudge(Reward_Execs.Reward.Box_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[21].set(21,20,13, new RewardJudge(Reward_Execs.Reward.Escape_judge),new RewardExec(Reward_Execs.Reward.SiteiYorishiro_Get_exe));
		RewardTable[22].set(22,100,3, new RewardJudge(Reward_Execs.Reward.Escape_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[23].set(23,500,4, new RewardJudge(Reward_Execs.Reward.Escape_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[24].set(24,200,2, new RewardJudge(Reward_Execs.Reward.Custom_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[25].set(25,1000,3, new RewardJudge(Reward_Execs.Reward.Custom_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[26].set(26,5000,4, new RewardJudge(Reward_Execs.Reward.Custom_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[27].set(27,1,20, new RewardJudge(Reward_Execs.Reward.Hakase_Clear_judge),new RewardExec(Reward_Execs.Reward.Konseki_Get_exe));
		RewardTable[28].set(28,5,50, new RewardJudge(Reward_Execs.Reward.Hakase_Clear_judge),new RewardExec(Reward_Execs.Reward.Konseki_Get_exe));
		RewardTable[29].set(29,10,7, new RewardJudge(Reward_Execs.Reward.Hakase_Clear_judge),new RewardExec(Reward_Execs.Reward.SiteiYorishiro_Get_exe));
		RewardTable[30].set(30,1,3, new RewardJudge(Reward_Execs.Reward.small0_clear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[31].set(31,1,4, new RewardJudge(Reward_Execs.Reward.small1_clear_judge),new RewardExec(Reward_Execs.Reward.Yorishiro_Get_exe));
		RewardTable[32].set(32,1,20, new RewardJudge(Reward_Execs.Reward.small2_clear_judge),new RewardExec(Reward_Execs.Reward.SiteiYorishiro_Get_exe));
		
		EnemyBaseTable = new EnemyBaseParam[103];
		EnemyBaseTable[0].set(0,    0,    0,    18,   3,   43,   -1,   1,    125,	40, 20, 60, 60,	20, 	100, 100, 100, 70, 100, 	100, 100, 		1,		0);
		EnemyBaseTable[1].set(1,    1,    0,    18,   3,   43,   -1,   1,    150,	45, 20, 60, 60,	20, 	100, 100, 100, 70, 100, 	100, 100, 		1,  	0);
		EnemyBaseTable[2].set(2,    2,    0,    18,   3,   43,   58,   2,    125,	50, 20, 65, 65,	20, 	100, 100, 100, 70, 100, 	100, 100, 		2,  	0);
		EnemyBaseTable[3].set(3,    3,    0,    3,    1,   45,   -1,   1,    100,	30, 20, 60, 60,	20, 	100, 70, 100,  70, 100, 	100, 100, 		1,  	0);
		EnemyBaseTable[4].set(4,    4,    0,    3,    1,   45,   -1,   1,    125,	35, 20, 60, 60,	20, 	100, 70, 100,  120, 70, 	100, 100, 		1,  	0);
		EnemyBaseTable[5].set(5,    5,    0,    3,    1,   45,   39,   2,    150,	45, 20, 65, 60,	20, 	100, 70, 100,  70, 100, 	100, 100, 		2,  	0);
		EnemyBaseTable[6].set(6,    6,    1,    6,    2,   45,   -1,   1,    125,	45, 25, 55, 55,	25, 	100, 120, 100, 100, 100, 	70, 100, 		1,  	0);
		EnemyBaseTable[7].set(7,    7,    1,    6,    2,   45,   -1,   1,    150,	45, 25, 55, 55,	25, 	100, 120, 100, 120, 70, 	100, 100, 		1,  	0);
		EnemyBaseTable[8].set(8,    8,    1,    6,    2,   45,   38,   2,    175,	55, 25, 55, 55,	30, 	100, 120, 100, 100, 100, 	70, 100, 		2,  	0);
		EnemyBaseTable[9].set(9,    9,    1,    23,   3,   44,   26,   1,    150,	30, 30, 40, 40,	50, 	70,  100, 100, 100, 100, 	100, 100, 	    1,  	0);
		EnemyBaseTable[10].set(10,  10,   1,    23,   3,   44,   26,   1,    175,	35, 35, 40, 40,	50, 	70,  100, 100, 100, 100, 	100, 100, 		1,  	0);
		EnemyBaseTable[11].set(11,  11,   1,    37,   3,   44,   26,   2,    200,	45, 45, 40, 40,	55, 	70,  100, 100, 100, 100, 	100, 100, 		2,  	0);
		EnemyBaseTable[12].set(12,  12,   2,    8,    0,   43,   -1,   1,    250,	60, 35, 30, 45,	15, 	100, 120, 80,  80, 100, 	100, 100, 		1,  	0);
		EnemyBaseTable[13].set(13,  13,   2,    46,   0,   43,   -1,   1,    275,	65, 40, 35, 45,	20, 	100, 120, 80,  100, 100, 	100, 80, 		2,  	0);
		EnemyBaseTable[14].set(14,  14,   2,    46,   0,   43,   57,   2,    300,	65, 40, 45, 50,	25, 	100, 120, 80,  80, 100, 	100, 100, 		3,  	0);
		EnemyBaseTable[15].set(15,  15,   2,    7,    2,   45,   -1,   1,    100,	45, 20, 50, 55,	25, 	100, 120, 80,  100, 100, 	80, 130, 		1,  	0);
		EnemyBaseTable[16].set(16,  16,   2,    7,    2,   45,   26,   2,    150,	50, 25, 55, 55,	30, 	100, 120, 80,  100, 100, 	80, 130, 		2,  	0);
		EnemyBaseTable[17].set(17,  17,   2,    7,    2,   45,   29,   3,    200,	55, 30, 60, 55,	35, 	100, 120, 80,  100, 100, 	80, 130, 		3,  	0);
		EnemyBaseTable[18].set(18,  18,   1,    5,    0,   43,   -1,   1,    150,	45, 30, 50, 40,	30, 	100, 85, 100,  80, 100, 	100, 100, 		1,  	0);
		EnemyBaseTable[19].set(19,  19,   1,    5,    0,   43,   39,   2,    200,	50, 35, 55, 45,	35, 	100, 85, 100,  70, 100, 	100, 100, 		2,  	0);
		EnemyBaseTable[20].set(20,  20,   1,    14,   0,   43,   34,   3,    250,	55, 40, 55, 45,	40, 	100, 85, 100,  120, 70, 	100, 100, 		3,  	0);
		EnemyBaseTable[21].set(21,  21,   0,    19,   3,   44,   -1,   1,    150,	50, 25, 50, 55,	25, 	80, 100, 120,  70, 100, 	100, 100, 		1,  	0);
		EnemyBaseTable[22].set(22,  22,   0,    17,   3,   44,   12,   2,    175,	50, 30, 55, 55,	30, 	80, 100, 120,  100, 100, 	70, 120, 		2,  	0);
		EnemyBaseTable[23].set(23,  23,   0,    19,   3,   44,   25,   3,    200,	50, 35, 60, 55,	40, 	80, 100, 120,  100, 100, 	70, 100, 		3,  	0);
		EnemyBaseTable[24].set(24,  24,   0,    4,    3,   45,   -1,   1,    150,	40, 45, 40, 40,	30, 	120, 60, 120,  100, 80, 	100, 120, 		1,  	0);
		EnemyBaseTable[25].set(25,  25,   0,    4,    3,   45,   50,   2,    200,	45, 50, 40, 45,	35, 	120, 60, 120,  100, 80, 	100, 120, 		2,  	0);
		EnemyBaseTable[26].set(26,  26,   0,    4,    3,   45,   60,   3,    250,	50, 55, 45, 45,	40, 	120, 60, 120,  100, 80, 	100, 120, 		3,  	0);
		EnemyBaseTable[27].set(27,  27,   2,    17,   3,   44,   -1,   1,    200,	35, 35, 35, 55,	25, 	80, 100, 120,  100, 80, 	100, 120, 		1,  	0);
		EnemyBaseTable[28].set(28,  28,   2,    17,   3,   44,   -1,   2,    225,	40, 40, 40, 55,	30, 	80, 100, 120,  100, 80, 	100, 120, 		2,  	0);
		EnemyBaseTable[29].set(29,  29,   2,    17,   3,   44,   14,   3,    250,	45, 45, 45, 55,	40, 	80, 100, 120,  100, 80, 	100, 120, 		3,  	0);
		EnemyBaseTable[30].set(30,  30,   2,    12,   1,   44,   52,   2,    250,	40, 45, 20, 25,	70, 	90, 100, 100,  80, 120, 	100, 100, 		2,  	0);
		EnemyBaseTable[31].set(31,  31,   2,    36,   1,   44,   52,   3,    250,	50, 50, 25, 25,	75, 	90, 100, 100,  80, 120, 	100, 100, 		3,  	0);
		EnemyBaseTable[32].set(32,  32,   2,    24,   1,   44,   65,   4,    275,	50, 50, 25, 30,	90, 	90, 100, 100,  80, 120, 	100, 100, 		4,  	0);
		EnemyBaseTable[33].set(33,  33,   1,    22,   1,   44,   -1,   2,    225,	50, 35, 40, 55,	45, 	110, 90, 100,  80, 120, 	100, 100,  		2,  	0);
		EnemyBaseTable[34].set(34,  34,   1,    22,   1,   44,   49,   3,    250,	55, 35, 45, 55,	50, 	110, 90, 100,  80, 120, 	100, 100, 		3,  	0);
		EnemyBaseTable[35].set(35,  35,   1,    22,   1,   44,   72,   4,    275,	60, 35, 45, 55,	55,		110, 90, 100,  80, 120, 	100, 100, 		4,  	0);
		EnemyBaseTable[36].set(36,  36,   1,    23,   1,   44,   -1,   2,    225,	45, 40, 45, 50,	45, 	100, 100, 100,  100, 100, 	80, 100, 		2,  	0);
		EnemyBaseTable[37].set(37,  37,   1,    23,   1,   44,   27,   3,    250,	50, 40, 50, 50,	45, 	100, 70, 100,  120, 120, 	120, 100, 		3,  	0);
		EnemyBaseTable[38].set(38,  38,   1,    45,   1,   44,   75,   4,    275,	55, 40, 50, 50,	45, 	100, 100, 100,  100, 100, 	80, 100, 		4,  	0);
		EnemyBaseTable[39].set(39,  39,   0,    11,   1,   44,   -1,   2,    200,	40, 40, 55, 55,	30, 	100, 80, 120,  80, 100, 	100, 100, 		2,  	0);
		EnemyBaseTable[40].set(40,  40,   0,    41,   1,   44,   27,   3,    200,	45, 45, 60, 55,	35, 	100, 80, 120,  80, 100, 	100, 100, 		3,  	0);
		EnemyBaseTable[41].set(41,  41,   0,    41,   1,   44,   68,   4,    200,	45, 80, 55, 55,	25, 	100, 80, 120,  120, 120, 	120, 100, 		4,  	0);
		EnemyBaseTable[42].set(42,  42,   2,    20,   2,   44,   33,   3,    200,	45, 35, 55, 50,	60, 	110, 110, 110,  70, 100, 	100, 120, 		3,  	0);
		EnemyBaseTable[43].set(43,  43,   2,    20,   2,   44,   18,   4,    225,	50, 35, 55, 55,	65, 	110, 110, 110,  70, 100, 	100, 120, 		4,  	0);
		EnemyBaseTable[44].set(44,  44,   2,    44,   2,   44,   73,   5,    300,	55, 35, 55, 55,	65, 	110, 110, 110,  70, 100, 	100, 120, 		5,  	0);
		EnemyBaseTable[45].set(45,  45,   1,    20,   3,   43,   -1,   3,    325,	65, 40, 30, 45,	25, 	100, 90, 120,  70, 100, 	100, 100, 		3,  	0);
		EnemyBaseTable[46].set(46,  46,   1,    19,   3,   43,   -1,   4,    350,	65, 45, 30, 50,	25, 	100, 90, 120,  70, 100, 	100, 100, 		4,  	0);
		EnemyBaseTable[47].set(47,  47,   1,    43,   3,   43,   68,   5,    400,	70, 50, 35, 50,	30, 	100, 90, 120,  70, 100, 	100, 100, 		5,  	0);
		EnemyBaseTable[48].set(48,  48,   1,    3,    3,   44,   3,    3,    200,	45, 35, 55, 45,	65, 	110, 110, 110,  120, 70, 	70, 120, 		3,  	0);
		EnemyBaseTable[49].set(49,  49,   1,    3,    3,   44,   18,   4,    225,	50, 35, 55, 50,	70, 	110, 110, 110,  70, 120, 	120, 120, 		4,  	0);
		EnemyBaseTable[50].set(50,  50,   1,    3,    3,   44,   5,    5,    250,	55, 35, 55, 50,	75, 	110, 110, 110,  120, 70, 	70, 120, 		5,  	0);
		EnemyBaseTable[51].set(51,  51,   1,    13,   0,   44,   36,   1,    250,	50, 45, 45, 55,	45, 	100, 100, 80,  100, 100, 	80, 100, 		3,  	0);
		EnemyBaseTable[52].set(52,  52,   1,    34,   0,   44,   21,   4,    275,	55, 50, 50, 55,	45, 	100, 100, 80,  115, 70, 	100, 100, 		4,  	0);
		EnemyBaseTable[53].set(53,  53,   1,    15,   0,   44,   31,   5,    300,	55, 50, 50, 60,	50, 	100, 100, 80,  70, 115, 	100, 100, 		5,  	0);
		EnemyBaseTable[54].set(54,  54,   1,    22,   0,   44,   -1,   3,    250,	55, 40, 45, 50,	45, 	100, 100, 80,  100, 80, 	100, 100, 		3,  	0);
		EnemyBaseTable[55].set(55,  55,   1,    14,   0,   44,   42,   4,    275,	60, 45, 50, 50,	45, 	100, 100, 80,  130, 80, 	100, 100, 		4,  	0);
		EnemyBaseTable[56].set(56,  56,   1,    20,   0,   44,   60,   5,    300,	65, 50, 55, 50,	45, 	100, 100, 80,  100, 80, 	100, 100, 		5,  	0);
		EnemyBaseTable[57].set(57,  57,   1,    0,    0,   45,   -1,   3,    200,	70, 30, 45, 60,	30, 	100, 90, 100,  100, 100, 	100, 80, 		3,  	0);
		EnemyBaseTable[58].set(58,  58,   1,    0,    0,   45,   49,   4,    250,	85, 30, 45, 60,	30, 	100, 90, 100,  100, 100, 	100, 80, 		4,  	0);
		EnemyBaseTable[59].set(59,  59,   1,    0,    0,   45,   72,   5,    300,	90, 30, 45, 60,	30, 	100, 90, 100,  100, 100, 	100, 80, 		5,  	0);
		EnemyBaseTable[60].set(60,  60,   2,    4,    3,   44,   -1,   4,    400,	60, 50, 20, 50,	30, 	120, 80, 120,  100, 100, 	100, 130, 		4,   0);
		EnemyBaseTable[61].set(61,  61,   2,    15,   1,   44,   63,   5,    450,	65, 55, 25, 50,	35, 	120, 80, 120,  70, 130, 	100, 130, 		5,  	0);
		EnemyBaseTable[62].set(62,  62,   2,    14,   0,   44,   64,   6,    500,	65, 60, 30, 50,	40, 	120, 80, 120,  130, 70, 	100, 130, 		6,  	0);
		EnemyBaseTable[63].set(63,  63,   2,    12,   0,   44,   -1,   4,    450,	55, 45, 30, 45,	30, 	100, 100, 90,  100, 100, 	80, 100, 		4,  	0);
		EnemyBaseTable[64].set(64,  64,   2,    14,   0,   44,   57,   2,    500,	60, 45, 35, 45,	30, 	100, 100, 90,  130, 80, 	100, 100, 		5,  	0);
		EnemyBaseTable[65].set(65,  65,   2,    0,    0,   44,   68,   6,    550,	65, 45, 40, 45,	30, 	100, 100, 90,  120, 120, 	80, 120, 		6,  	0);
		EnemyBaseTable[66].set(66,  66,   1,    15,   1,   43,   -1,   4,    375,	55, 50, 40, 50,	30, 	110, 100, 90,  90, 130, 	100, 100, 		4,  	0);
		EnemyBaseTable[67].set(67,  67,   1,    32,   1,   43,   6,    5,    400,	55, 50, 45, 55,	35, 	110, 100, 90,  90, 130, 	100, 100, 		5,  	0);
		EnemyBaseTable[68].set(68,  68,   1,    39,   1,   43,   8,    6,    425,	55, 55, 50, 60,	40, 	110, 100, 90,  90, 130, 	100, 100, 		6,  	0);
		EnemyBaseTable[69].set(69,  69,   2,    34,   2,   44,   33,   4,    300,	45, 30, 40, 50,	80, 	110, 110, 110,  70, 100, 	100, 100, 		4,  	0);
		EnemyBaseTable[70].set(70,  70,   2,    3,    2,   44,   37,   5,    325,	45, 35, 45, 50,	85, 	110, 110, 110,  70, 100, 	100, 100, 		5,  	0);
		EnemyBaseTable[71].set(71,  71,   2,    9,    2,   44,   71,   6,    350,	45, 40, 50, 50,	90, 	110, 110, 110,  100, 70, 	100, 100, 		6,  	0);
		EnemyBaseTable[72].set(72,  72,   2,    0,    0,   43,   61,   4,    375,	55, 50, 40, 55,	30, 	110, 100, 100,  120, 100, 	80, 100, 		4,  	0);
		EnemyBaseTable[73].set(73,  73,   2,    0,    0,   43,   58,   5,    400,	65, 55, 40, 55,	30, 	110, 100, 100,  120, 100, 	80, 100, 		5,  	0);
		EnemyBaseTable[74].set(74,  74,   2,    35,   0,   43,   32,   6,    425,	65, 60, 40, 65,	30, 	110, 100, 100,  120, 100, 	80, 100, 		6,  	0);
		EnemyBaseTable[75].set(75,  75,   2,    12,   0,   44,   -1,   5,    500,	65, 40, 35, 45,	30, 	100, 100, 100,  80, 100, 	100, 100, 		5,  	0);
		EnemyBaseTable[76].set(76,  76,   2,    43,   0,   44,   55,   6,    550,	70, 40, 40, 45,	30, 	100, 100, 100,  70, 130, 	100, 100, 		6,  	0);
		EnemyBaseTable[77].set(77,  77,   2,    0,    0,   44,   57,   2,    600,	80, 40, 45, 45,	30,		100, 100, 100,  100, 100, 	100, 80, 		7,  	0);
		EnemyBaseTable[78].set(78,  78,   2,    21,   0,   45,   31,   5,    425,	50, 50, 40, 50,	45, 	100, 100, 60,  100, 100, 	100, 100, 		5,  	0);
		EnemyBaseTable[79].set(79,  79,   2,    21,   0,   45,   63,   6,    450,	50, 55, 45, 55,	50, 	100, 100, 60,  100, 100, 	100, 100, 		6,  	0);
		EnemyBaseTable[80].set(80,  80,   2,    21,   0,   45,   64,   7,    475,	50, 55, 50, 55,	55, 	100, 100, 60,  100, 100, 	100, 100, 		7,  	0);
		EnemyBaseTable[81].set(81,  81,   2,    8,    0,   44,   5,    6,    525,	70, 50, 30, 45,	50, 	90, 100, 100,  110, 90, 	100, 100, 		6,  	0);
		EnemyBaseTable[82].set(82,  82,   2,    14,   0,   44,   5,    7,    550,	75, 55, 30, 50,	50, 	90, 100, 100,  110, 80, 	100, 100, 		7,  	0);
		EnemyBaseTable[83].set(83,  83,   2,    10,   0,   44,   5,    8,    600,	80, 55, 30, 50,	50, 	90, 100, 100,  110, 110, 	80, 110, 		8,  	0);
		EnemyBaseTable[84].set(84,  84,   2,    16,   2,   44,   9,    6,    450,	45, 40, 50, 45,	75, 	100, 100, 90,  100, 100, 	70, 100, 		6,  	0);
		EnemyBaseTable[85].set(85,  85,   2,    35,   2,   44,   34,   7,    475,	45, 45, 50, 45,	80, 	100, 100, 90,  110, 70, 	90, 100, 		7,  	0);
		EnemyBaseTable[86].set(86,  86,   2,    1,    2,   44,   17,   8,    500,	50, 45, 55, 45,	90, 	100, 100, 90,  100, 100, 	70, 100, 		8,  	0);
		EnemyBaseTable[87].set(87,  87,   2,    10,   0,   43,   61,   6,    450,	60, 45, 50, 50,	50, 	90, 100, 100,  100, 70, 	100, 100, 		6,  	0);
		EnemyBaseTable[88].set(88,  88,   2,    10,   0,   43,   72,   7,    475,	65, 45, 50, 55,	50, 	90, 100, 100,  90, 110, 	110, 110, 		7,  	0);
		EnemyBaseTable[89].set(89,  89,   2,    10,   0,   43,   34,   8,    500,	70, 45, 55, 60,	50, 	90, 100, 100,  90, 110, 	110, 110, 		8,  	0);
		EnemyBaseTable[90].set(90,  90,   2,    37,   0,   44,   21,   6,    450,	55, 45, 50, 45,	65, 	100, 90, 100,  100, 90, 	100, 100, 		6,  	0);
		EnemyBaseTable[91].set(91,  91,   2,    1,    0,   44,   22,   7,    475,	60, 50, 50, 45,	65, 	100, 90, 100,  110, 80, 	100, 100, 		7,  	0);
		EnemyBaseTable[92].set(92,  92,   2,    1,    0,   44,   35,   8,    500,	65, 50, 55, 45,	70, 	100, 90, 100,  110, 90, 	110, 100, 		8,  	0);
		EnemyBaseTable[93].set(93,  93,   1,    33,   0,   44,   19,   6,    450,	30, 40, 50, 45,	85, 	90,  90, 80,  110, 110, 	110, 110, 		6,  	0);
		EnemyBaseTable[94].set(94,  94,   1,    9,    0,   44,   31,   7,    475,	35, 45, 50, 45,	90, 	90,  90, 80,  110, 110, 	110, 110, 		7,  	0);
		EnemyBaseTable[95].set(95,  95,   1,    30,   0,   44,   20,   8,    500,	40, 45, 55, 45,	100, 	90,  90, 80,  110, 110, 	110, 110,  		8,  	0);
		EnemyBaseTable[96].set(96,  96,   2,    13,   0,   43,   58,   6,    425,	65, 55, 40, 55,	45, 	110, 90, 100,  100, 100, 	90, 100, 		6,  	0);
		EnemyBaseTable[97].set(97,  97,   2,    43,   0,   43,   67,   7,    450,	75, 60, 40, 55,	45, 	110, 90, 100,  100, 100, 	90, 100, 		7,  	0);
		EnemyBaseTable[98].set(98,  98,   2,    29,   0,   43,   59,   8,    475,	85, 65, 40, 55,	45, 	110, 90, 100,  100, 100, 	90, 100,  		8,  	0);
		EnemyBaseTable[99].set(99,  99,   3,    7,    0,   61,   23,   9,    600,	80, 55, 25, 50,	80, 	100, 100, 100,  100, 100, 	100, 100, 		9,  	0);
		EnemyBaseTable[100].set(100,100,  3,    30,   1,   27,   29,   9,    600,	80, 55, 25, 50,	80, 	100, 100, 100, 	100, 100, 	100, 100, 		9,  	0);
		EnemyBaseTable[101].set(101,101,  3,    18,   2,   62,   35,   9,    600,	80, 55, 25, 50,	80, 	100, 100, 100, 	100, 100, 	100, 100, 		9,  	0);
		EnemyBaseTable[102].set(102,102,  3,    11,   3,   32,   34,   9,    600,	100, 50, 25, 50,65, 	100, 100, 100, 	100, 100, 	100, 100,		9,  	0);
	//********************************************味方************************
		MemberBaseTable = new MemberBaseParam[25];
		MemberBaseTable[0].set(0,0,13,3,	0,	51,3,
		300,60,50,40,50,25,110, 100, 100, 100, 100, 100,105, 1);
		MemberBaseTable[1].set(1,1,3,2,	2,	-1,4,
		350,45,65,40,40,30,100, 100, 110, 100, 100, 	105, 100, 2);
		MemberBaseTable[2].set(2,2,5,0,	2,	-1,5,
		325,45,60,40,45,40,100, 100, 110, 105, 100, 	100, 100, 3);
		MemberBaseTable[3].set(3,3,7,1,	0,	-1,6,
		300,50,55,45,45,55,110, 100, 100, 100, 105, 	100, 100, 4);
		MemberBaseTable[4].set(4,4,37,0,41,	3,4,
		175, 20,25,60,55,80,100, 100, 100, 110, 100, 	100, 100, 1);
		MemberBaseTable[5].set(5,5,1,1,	41,	-1,5,
		200,20,25,60,50,85,100, 100, 100, 100, 110, 	100, 100, 2);
		MemberBaseTable[6].set(6,6,39,3,41,	-1,6,
		200, 20,30,65,50,80,100, 100, 100, 100, 100,	100, 110, 3);
		MemberBaseTable[7].set(7,7,38,2,41,	-1,7,
		200, 20, 35, 65, 55, 85, 100, 100, 100, 100, 100, 	110, 100, 4);
		MemberBaseTable[8].set(8,8,25,1,41,	52,4,
		200,40,40,60,45,55,100, 105, 100, 100, 110, 	100, 100, 1);
		MemberBaseTable[9].set(9,9,49,2,41,	-1,5,
		250,55, 45, 20, 50, 65, 100, 105, 100, 100, 100, 110, 100, 2);
		MemberBaseTable[10].set(10,10,9,3,41,	-1,6,
		200,45,	45,45,50,65, 100, 105, 100, 100, 100, 100, 110, 3);
		MemberBaseTable[11].set(11,11,30,0,41,	-1,7,
		250, 55, 40, 50, 50, 60, 100, 105, 100, 110, 100, 100, 100, 4);
		MemberBaseTable[12].set(12,12,40,3,47,	-1,3,
		275,45,35,60,70,20, 110, 100, 100, 100, 100, 	100, 105, 1);
		MemberBaseTable[13].set(13,13,26,0,47,	-1,4,
		250,45,30,65,75,25, 110, 100, 100, 105, 100, 	100, 100, 2);
		MemberBaseTable[14].set(14,14,31,1,47,	-1,5,
		225,70,35,60,55,30, 110, 100, 100, 100, 105, 	100, 100, 3);
		MemberBaseTable[15].set(15,15,10,2,0,	-1,6,
		225,55,40,70,60,40, 110, 100, 100, 100, 100, 	105, 100, 4);
		MemberBaseTable[16].set(16,16,28,2,47,	-1,3,
		150,40,40,60,60,55, 105, 100, 100, 100, 100, 	105, 100, 1);
		MemberBaseTable[17].set(17,17,34,3,47,	-1,4,
		200,35,35,70,70,40, 105, 100, 100, 100, 100, 	100, 105, 2);
		MemberBaseTable[18].set(18,18,24,1,47,	-1,5,
		200,35,40,55,60,65, 105, 100, 100, 100, 105, 	100, 100, 3);
		MemberBaseTable[19].set(19,19,36,0,47,	-1,6,
		250, 45, 40, 70, 60, 45, 105, 100, 100, 105, 100, 	100, 100, 4);
		MemberBaseTable[20].set(20,20, 42,0,0,	-1,6,
		300, 50, 50, 50, 50, 50, 100, 100, 100, 100, 100, 	100, 100, 0);
		MemberBaseTable[21].set(21,21,35,2,40,	-1,3,
		200,60,40,30,65,50, 100, 100, 110, 100, 100, 	105, 100, 1);
		MemberBaseTable[22].set(22,22, 0,0,40,	-1,6,
		250,	75, 40, 30, 70, 45, 100, 100, 110, 105, 100, 100, 100, 4);
		MemberBaseTable[23].set(23,23,12,3,1,	-1,3,
		300,	50,45,45,50,35, 100, 110, 100, 100, 100, 	100, 105, 1);
		MemberBaseTable[24].set(24,24,11,1,1,	-1,6,
		300, 65, 45, 50, 45, 45, 100, 110, 100, 100, 105, 	100, 100, 4);
		MemberBaseTable[0].UpCost.set(20,
										2,3,
										3,4,
										3,5,
										2,3,
										3,3,
										3,3,
										2);
		MemberBaseTable[1].UpCost.set(20,
										2,3,
										2,4,
										3,5,
										3,3,
										2,3,
										3,2,
										3);
		MemberBaseTable[2].UpCost.set(20,
										2,3,
										2,4,
										3,4,
										3,3,
										2,2,
										3,3,
										3);
		MemberBaseTable[3].UpCost.set(20,
										2,3,
										2,3,
										3,3,
										2,3,
										3,3,
										2,3,
										3);
		MemberBaseTable[4].UpCost.set(20,
										4,6,
										5,2,
										2,2,
										3,2,
										3,2,
										3,3,
										3);
		MemberBaseTable[5].UpCost.set(20,
										3,5,
										4,2,
										3,2,
										3,2,
										3,3,
										2,3,
										3);
		MemberBaseTable[6].UpCost.set(20,
										3,4,
										4,2,
										3,2,
										3,2,
										3,3,
										3,3,
										2);
		MemberBaseTable[7].UpCost.set(20,
										3,4,
										4,2,
										2,2,
										3,2,
										3,3,
										3,2,
										3);
		MemberBaseTable[8].UpCost.set(20,
										4,4,
										4,2,
										3,2,
										3,2,
										3,3,
										2,3,
										3);
		MemberBaseTable[9].UpCost.set(20,
										3,2,
										3,6,
										3,2,
										3,2,
										3,3,
										3,2,
										3);
		MemberBaseTable[10].UpCost.set(20,
										4,3,
										3,3,
										3,2,
										3,2,
										3,3,
										3,3,
										2);
		MemberBaseTable[11].UpCost.set(20,
										3,2,
										4,3,
										3,2,
										3,2,
										3,2,
										3,3,
										3);
		MemberBaseTable[12].UpCost.set(20,
										2,3,
										4,2,
										2,6,
										2,3,
										3,3,
										3,3,
										2);
		MemberBaseTable[13].UpCost.set(20,
										3,3,
										4,2,
										2,5,
										2,3,
										3,2,
										3,3,
										3);
		MemberBaseTable[14].UpCost.set(20,
										3,2,
										4,2,
										2,5,
										2,3,
										3,3,
										2,3,
										3);
		MemberBaseTable[15].UpCost.set(20,
										3,2,
										4,2,
										2,4,
										2,3,
										3,3,
										3,2,
										3);
		MemberBaseTable[16].UpCost.set(20,
										5,4,
										4,3,
										2,2,
										2,3,
										3,3,
										3,2,
										3);
		MemberBaseTable[17].UpCost.set(20,
										4,4,
										4,2,
										2,3,
										2,3,
										3,3,
										3,3,
										2);
		MemberBaseTable[18].UpCost.set(20,
										4,4,
										4,2,
										2,2,
										2,3,
										3,3,
										2,3,
										3);
		MemberBaseTable[19].UpCost.set(20,
										3,3,
										4,2,
										2,3,
										2,3,
										3,2,
										3,3,
										3);
		MemberBaseTable[20].UpCost.set(20,
										3,3,
										3,3,
										3,3,
										2,3,
										3,2,
										3,3,
										3);
		MemberBaseTable[21].UpCost.set(20,
										4,2,
										3,5,
										3,3,
										3,3,
										2,3,
										3,2,
										3);
		MemberBaseTable[22].UpCost.set(20,
										3,2,
										3,4,
										2,3,
										3,3,
										2,2,
										3,3,
										3);
		MemberBaseTable[23].UpCost.set(20,
										3,3,
										3,4,
										3,4,
										3,2,
										3,3,
										3,3,
										2);
		MemberBaseTable[24].UpCost.set(20,
										2,2,
										3,3,
										3,4,
										3,2,
										3,3,
										2,3,
										3);
		
		SkillTable = new SkillParam[79];
		SkillTable[0].set(0,	0,	0,	0,	0,	1,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[1].set(1,	1,	0,	0,	1,	2,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[2].set(2,	2,	0,	0,	5,	3,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[3].set(11,	3,	0,	1,	23,	4,		0,		120,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[4].set(12,	4,	0,	2,	36,	4,		0,		190,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[5].set(13,	5,	0,	3,	29,	4,		0,		80,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[6].set(14,	6,	0,	1,	24,	5,		0,		120,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[7].set(15,	7,	0,	2,	37,	5,		0,		190,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[8].set(16,	8,	0,	3,	30,	5,		0,		80,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[9].set(17,	9,	0,	1,	25,	6,		0,		120,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[10].set(18,	10,	0,	2,	38,	6,		0,		190,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[11].set(19,	11,	0,	3,	31,	6,		0,		80,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[12].set(20,	12,	0,	1,	27,	7,		0,		125,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[13].set(21,	13,	0,	2,	40,	7,		0,		200,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[14].set(22,	14,	0,	3,	33,	7,		0,		90,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[15].set(23,	15,	0,	1,	26,	6,		6,		110,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[16].set(24,	16,	0,	3,	39,	6,		6,		200,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[17].set(25,	17,	0,	4,	32,	6,		6,		100,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[18].set(26,	18,	0,	1,	28,	5,		5,		110,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[19].set(27,	19,	0,	3,	41,	5,		5,		200,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[20].set(28,	20,	0,	4,	34,	5,		5,		100,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[21].set(29,	21,	0,	1,	21,	4,		4,		110,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[22].set(30,	22,	0,	3,	35,	4,		4,		200,	new SkillExec(SkillExecs.Skills.basic_magic));
		SkillTable[23].set(31,	23,	0,	4,	22,	4,		4,		100,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[24].set(42,	24,	0,	2,	8,	0,		0,		100,	new SkillExec(SkillExecs.Skills.status_heal_all));
		SkillTable[25].set(33,	25,	0,	2,	13,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_state_err));
		SkillTable[26].set(34,	26,	0,	3,	16,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_state_err));
		SkillTable[27].set(35,	27,	0,	3,	15,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_state_err));
		SkillTable[28].set(36,	28,	0,	3,	14,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_state_err));
		SkillTable[29].set(37,	29,	0,	2,	17,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_state_err));
		SkillTable[30].set(43,	30,	0,	2,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_down));
		SkillTable[31].set(71,	31,	0,	4,	6,	0,		0,		0,		new SkillExec(SkillExecs.Skills.skill_copy));
		SkillTable[32].set(58,	32,	0,	3,	0 ,	1,		0,		20,		new SkillExec(SkillExecs.Skills.soulbreaker));
		SkillTable[33].set(45,	33,	0,	2,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_down));
		SkillTable[34].set(52,	34,	0,	2,	18,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_up));
		SkillTable[35].set(32,	35,	0,	4,	20,	7,		0,		150,	new SkillExec(SkillExecs.Skills.basic_magic_all));
		SkillTable[36].set(72,	36,	0,	4,	9,	0,		0,		0,		new SkillExec(SkillExecs.Skills.crazydice));
		SkillTable[37].set(54,	37,	0,	2,	18,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_up));
		SkillTable[38].set(46,	38,	0,	2,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_down));
		SkillTable[39].set(55,	39,	0,	2,	18,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_up));
		SkillTable[40].set(3,	40,	0,	0,	4,	3,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[41].set(4,	41,	0,	0,	3,	2,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[42].set(60,	42,	0,	1,	2 ,	2,		0,		35,		new SkillExec(SkillExecs.Skills.basic_damageadd_atk));
		SkillTable[43].set(6,	43,	0,	0,	0,	1,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[44].set(7,	44,	0,	0,	1,	2,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[45].set(8,	45,	0,	0,	5,	3,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[46].set(9,	46,	0,	0,	4,	3,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[47].set(5,	47,	0,	0,	42,	1,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[48].set(10,	48,	0,	0,	2,	2,		0,		100,	new SkillExec(SkillExecs.Skills.basic_atk));
		SkillTable[49].set(44,	49,	0,	2,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_down));
		SkillTable[50].set(53,	50,	0,	2,	18,	0,		0,		100,	new SkillExec(SkillExecs.Skills.basic_param_up));
		SkillTable[51].set(74,	51,	0,	1,	6,	0,		0,		100,	new SkillExec(SkillExecs.Skills.chohatsu));
		SkillTable[52].set(38,	52,	1,	2,	7,	0,		0,		30,		new SkillExec(SkillExecs.Skills.heal));
		SkillTable[53].set(39,	53,	1,	4,	7,	0,		0,		60,		new SkillExec(SkillExecs.Skills.heal));
		SkillTable[54].set(70,	54,	0,	1,	9,	0,		0,		0,		new SkillExec(SkillExecs.Skills.instant_riject));
		SkillTable[55].set(61,	55,	0,	2,	1,	2,		0,		0,		new SkillExec(SkillExecs.Skills.wakeup_blow));
		SkillTable[56].set(75,	56,	0,	4,	6,	0,		0,		0,		new SkillExec(SkillExecs.Skills.chohatsu_all));
		SkillTable[57].set(69,	57,	0,	3,	6,	0,		0,		0,		new SkillExec(SkillExecs.Skills.berserker));
		SkillTable[58].set(57,	58,	0,	2,	0,	1,		0,		0,		new SkillExec(SkillExecs.Skills.sonic_rush));
		SkillTable[59].set(67,	59,	0,	4,	5,	3,		0,		30,		new SkillExec(SkillExecs.Skills.kiring_shot));
		SkillTable[60].set(62,	60,	0,	2,	2,	2,		0,		20,		new SkillExec(SkillExecs.Skills.critical_atk));
		SkillTable[61].set(56,	61,	0,	1,	42,	1,		0,		10,		new SkillExec(SkillExecs.Skills.guard_break));
		SkillTable[62].set(65,	62,	0,	1,	4,	3,		0,		10,		new SkillExec(SkillExecs.Skills.arrow_rain));
		SkillTable[63].set(64,	63,	0,	1,	5,	3,		0,		20,		new SkillExec(SkillExecs.Skills.thumbing_shot));
		SkillTable[64].set(66,	64,	0,	3,	5,	3,		0,		20,		new SkillExec(SkillExecs.Skills.drain_shot));
		SkillTable[65].set(40,	65,	0,	3,	7,	0,		0,		1,		new SkillExec(SkillExecs.Skills.jikogisei));
		SkillTable[66].set(41,	66,	0,	1,	7,	0,		0,		1,		new SkillExec(SkillExecs.Skills.stone_heel));
		SkillTable[67].set(59,	67,	0,	4,	0,	1,		0,		100,	new SkillExec(SkillExecs.Skills.sutemi));
		SkillTable[68].set(63,	68,	0,	3,	2,	2,		0,		5,		new SkillExec(SkillExecs.Skills.revenge_punch));
		SkillTable[69].set(68,	69,	0,	2,	0,	0,		0,		150,	new SkillExec(SkillExecs.Skills.df_doping));
		SkillTable[70].set(73,	70,	2,	3,	0,	0,		0,		150,	new SkillExec(SkillExecs.Skills.analyze));
		SkillTable[71].set(47,	71,	0,	4,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.at_down_all));
		SkillTable[72].set(48,	72,	0,	4,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.df_down_all));
		SkillTable[73].set(49,	73,	0,	4,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.int_down_all));
		SkillTable[74].set(50,	74,	0,	3,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.agi_down_all));
		SkillTable[75].set(51,	75,	0,	3,	19,	0,		0,		100,	new SkillExec(SkillExecs.Skills.dex_down_all));
		SkillTable[76].set(73,	76,	3,	3,	0,	0,		0,		1,		new SkillExec(SkillExecs.Skills.detect_room4));
		SkillTable[77].set(73,	77,	3,	4,	0,	0,		0,		1,		new SkillExec(SkillExecs.Skills.detect_room8));
		SkillTable[78].set(74,	78,	2,	4,	0,	0,		0,		1,		new SkillExec(SkillExecs.Skills.analyze_super));
		
		AbilityTable = new AbilityParam[50];	//			ID	No	lank   rate    	judge		exe
		AbilityTable[0].set(0,		2,	4,		10,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.critical));
		AbilityTable[1].set(1,		3,	4,		10,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.critical));
		AbilityTable[2].set(2,		2,	4,		20,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.dodge));
		AbilityTable[3].set(3,		2,	4,		15,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.dodge));
		AbilityTable[4].set(4,		4,	4,		8,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.p_gurd));
		AbilityTable[5].set(5,		2,	4,		100,	new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.cri_dodge));
		AbilityTable[6].set(6,		1,	4,		100,	new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.wakeup));
		AbilityTable[7].set(7,		2,	4,		100,	new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.no_exe));
		AbilityTable[8].set(8,		3,	0,		25,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.dominate));
		AbilityTable[9].set(9,		2,	4,		40,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.no_exe));
		AbilityTable[10].set(10,	4,	4,		20,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.double_attack));
		AbilityTable[11].set(11,	1,	0,		25,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.diehard));
		AbilityTable[12].set(12,	3,	3,		50,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.reject_exe));
		AbilityTable[13].set(13,	2,	2,		25,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.chase_attack));
		AbilityTable[14].set(14,	1,	1,		25,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.el_attack));
		AbilityTable[15].set(15,	1,	1,		25,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.el_attack));
		AbilityTable[16].set(16,	1,	1,		25,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.el_attack));
		AbilityTable[17].set(17,	1,	1,		25,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.el_attack));
		AbilityTable[18].set(18,	4,	2,		15,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.state_err_attack));
		AbilityTable[19].set(19,	3,	2,		15,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.state_err_attack));
		AbilityTable[20].set(20,	3,	2,		15,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.state_err_attack));
		AbilityTable[21].set(21,	3,	2,		15,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.state_err_attack));
		AbilityTable[22].set(22,	3,	2,		15,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.state_err_attack));
		AbilityTable[23].set(23,	3,	2,		15,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.state_err_attack));
		AbilityTable[24].set(24,	4,	4,		12,   new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.heelsong));
		AbilityTable[25].set(25,	2,	3,		15,   new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.carepiece_exe));
		AbilityTable[26].set(26,	4,	4,		30,   new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.escape_exe));
		AbilityTable[27].set(27,	0,	4,		30,		new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.no_exe));
		AbilityTable[28].set(28,	3,	4,		100,	new AbillityJudge(AbilityExecs.Ability.rand_judge),			new AbillityExec(AbilityExecs.Ability.no_exe));
		AbilityTable[29].set(29,	3,	0,		12,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.weponcustom));
		AbilityTable[30].set(30,	4,	0,		12,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.godfeel));
		AbilityTable[31].set(31,	4,	2,		12,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.assassin));
		AbilityTable[32].set(32,	2,	1,		40,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.spiritfeel));
		AbilityTable[33].set(33,	2,	0,		40,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.eleanalyze));
		AbilityTable[34].set(34,	4,	2,		50,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.mimicry));
		AbilityTable[35].set(35,	3,	0,		20,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.eagleeye));
		AbilityTable[36].set(36,	4,	3,		5,    new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.oukadance));
		AbilityTable[37].set(37,	1,	0,		8,    new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.wakepower));
		AbilityTable[38].set(38,	4,	4,		35,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.constcancel));
		AbilityTable[39].set(39,	2,	0,		35,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.synchronize));
		AbilityTable[40].set(40,	4,	4,		50,   new AbillityJudge(AbilityExecs.Ability.rand_judge),		new AbillityExec(AbilityExecs.Ability.untrap_exe));
		AbilityTable[41].set(41,	3,	4,		65,   new AbillityJudge(AbilityExecs.Ability.purify_judge),		new AbillityExec(AbilityExecs.Ability.purify_exe));
		AbilityTable[42].set(42,	0,	2,		100,  new AbillityJudge(AbilityExecs.Ability.rand_judge),		new AbillityExec(AbilityExecs.Ability.check_exe));
		AbilityTable[43].set(43,	3,	4,		40,   new AbillityJudge(AbilityExecs.Ability.rand_judge),		new AbillityExec(AbilityExecs.Ability.revenge_exe));
		AbilityTable[44].set(44,	2,	4,		15,   new AbillityJudge(AbilityExecs.Ability.rand_judge),		new AbillityExec(AbilityExecs.Ability.cursemaker_exe));
		AbilityTable[45].set(45,	2,	4,		15,   new AbillityJudge(AbilityExecs.Ability.rand_judge),		new AbillityExec(AbilityExecs.Ability.poizonmaker_exe));
		AbilityTable[46].set(46,	3,	4,		100,  new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.uncontrol_exe));
		AbilityTable[47].set(47,	0,	4,		15,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.infected_exe));
		AbilityTable[48].set(48,	1,	3,		35,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.kimegao_exe));
		AbilityTable[49].set(49,	2,	4,		0,   new AbillityJudge(AbilityExecs.Ability.rand_judge),	new AbillityExec(AbilityExecs.Ability.no_exe));

		RoomOkEnemyTable = new ROOM_OK_ENEMYNO[11];
		RoomOkEnemyTable[0].set(0);
		RoomOkEnemyTable[1].set(1);
		RoomOkEnemyTable[2].set(2);
		RoomOkEnemyTable[3].set(3);
		RoomOkEnemyTable[4].set(4);
		RoomOkEnemyTable[5].set(5);
		RoomOkEnemyTable[6].set(6);
		RoomOkEnemyTable[7].set(7);
		RoomOkEnemyTable[8].set(8);
		RoomOkEnemyTable[9].set(9);
		RoomOkEnemyTable[10].set(10);
		
		RoomOkEnemyTable[0].e_set(0);
		RoomOkEnemyTable[0].e_set(1);
		RoomOkEnemyTable[0].e_set(2);
		RoomOkEnemyTable[0].e_set(3);
		RoomOkEnemyTable[0].e_set(5);
		RoomOkEnemyTable[0].e_set(6);
		RoomOkEnemyTable[0].e_set(8);
		RoomOkEnemyTable[0].e_set(9);
		RoomOkEnemyTable[0].e_set(18);
		RoomOkEnemyTable[0].e_set(19);
		RoomOkEnemyTable[0].e_set(21);
		RoomOkEnemyTable[0].e_set(23);
		RoomOkEnemyTable[0].e_set(27);
		RoomOkEnemyTable[0].e_set(33);
		RoomOkEnemyTable[0].e_set(34);
		RoomOkEnemyTable[0].e_set(35);
		RoomOkEnemyTable[0].e_set(39);
		RoomOkEnemyTable[0].e_set(40);
		RoomOkEnemyTable[0].e_set(41);
		RoomOkEnemyTable[0].e_set(63);
		RoomOkEnemyTable[0].e_set(65);
		RoomOkEnemyTable[0].e_set(72);
		RoomOkEnemyTable[0].e_set(73);
		RoomOkEnemyTable[0].e_set(74);
		RoomOkEnemyTable[0].e_set(75);
		RoomOkEnemyTable[0].e_set(77);
		RoomOkEnemyTable[0].e_set(81);
		RoomOkEnemyTable[0].e_set(84);
		RoomOkEnemyTable[0].e_set(85);
		RoomOkEnemyTable[0].e_set(86);

		RoomOkEnemyTable[1].e_set(0);
		RoomOkEnemyTable[1].e_set(1);
		RoomOkEnemyTable[1].e_set(2);
		RoomOkEnemyTable[1].e_set(3);
		RoomOkEnemyTable[1].e_set(12);
		RoomOkEnemyTable[1].e_set(13);
		RoomOkEnemyTable[1].e_set(15);
		RoomOkEnemyTable[1].e_set(21);
		RoomOkEnemyTable[1].e_set(23);
		RoomOkEnemyTable[1].e_set(24);
		RoomOkEnemyTable[1].e_set(25);
		RoomOkEnemyTable[1].e_set(26);
		RoomOkEnemyTable[1].e_set(30);
		RoomOkEnemyTable[1].e_set(31);
		RoomOkEnemyTable[1].e_set(32);
		RoomOkEnemyTable[1].e_set(33);
		RoomOkEnemyTable[1].e_set(34);
		RoomOkEnemyTable[1].e_set(35);
		RoomOkEnemyTable[1].e_set(36);
		RoomOkEnemyTable[1].e_set(37);
		RoomOkEnemyTable[1].e_set(38);
		RoomOkEnemyTable[1].e_set(51);
		RoomOkEnemyTable[1].e_set(54);
		RoomOkEnemyTable[1].e_set(56);
		RoomOkEnemyTable[1].e_set(63);
		RoomOkEnemyTable[1].e_set(65);
		RoomOkEnemyTable[1].e_set(75);
		RoomOkEnemyTable[1].e_set(93);
		RoomOkEnemyTable[1].e_set(94);
		RoomOkEnemyTable[1].e_set(95);

		RoomOkEnemyTable[2].e_set(0);
		RoomOkEnemyTable[2].e_set(1);
		RoomOkEnemyTable[2].e_set(2);
		RoomOkEnemyTable[2].e_set(4);
		RoomOkEnemyTable[2].e_set(7);
		RoomOkEnemyTable[2].e_set(20);
		RoomOkEnemyTable[2].e_set(21);
		RoomOkEnemyTable[2].e_set(22);
		RoomOkEnemyTable[2].e_set(23);
		RoomOkEnemyTable[2].e_set(27);
		RoomOkEnemyTable[2].e_set(28);
		RoomOkEnemyTable[2].e_set(29);
		RoomOkEnemyTable[2].e_set(39);
		RoomOkEnemyTable[2].e_set(41);
		RoomOkEnemyTable[2].e_set(42);
		RoomOkEnemyTable[2].e_set(43);
		RoomOkEnemyTable[2].e_set(44);
		RoomOkEnemyTable[2].e_set(45);
		RoomOkEnemyTable[2].e_set(46);
		RoomOkEnemyTable[2].e_set(47);
		RoomOkEnemyTable[2].e_set(48);
		RoomOkEnemyTable[2].e_set(50);
		RoomOkEnemyTable[2].e_set(52);
		RoomOkEnemyTable[2].e_set(55);
		RoomOkEnemyTable[2].e_set(56);
		RoomOkEnemyTable[2].e_set(60);
		RoomOkEnemyTable[2].e_set(62);
		RoomOkEnemyTable[2].e_set(96);
		RoomOkEnemyTable[2].e_set(97);
		RoomOkEnemyTable[2].e_set(98);

		RoomOkEnemyTable[3].e_set(0);
		RoomOkEnemyTable[3].e_set(1);
		RoomOkEnemyTable[3].e_set(2);
		RoomOkEnemyTable[3].e_set(15);
		RoomOkEnemyTable[3].e_set(16);
		RoomOkEnemyTable[3].e_set(17);
		RoomOkEnemyTable[3].e_set(21);
		RoomOkEnemyTable[3].e_set(22);
		RoomOkEnemyTable[3].e_set(23);
		RoomOkEnemyTable[3].e_set(27);
		RoomOkEnemyTable[3].e_set(28);
		RoomOkEnemyTable[3].e_set(29);
		RoomOkEnemyTable[3].e_set(39);
		RoomOkEnemyTable[3].e_set(40);
		RoomOkEnemyTable[3].e_set(41);
		RoomOkEnemyTable[3].e_set(51);
		RoomOkEnemyTable[3].e_set(54);
		RoomOkEnemyTable[3].e_set(56);
		RoomOkEnemyTable[3].e_set(60);
		RoomOkEnemyTable[3].e_set(75);
		RoomOkEnemyTable[3].e_set(76);
		RoomOkEnemyTable[3].e_set(77);
		RoomOkEnemyTable[3].e_set(78);
		RoomOkEnemyTable[3].e_set(79);
		RoomOkEnemyTable[3].e_set(80);
		RoomOkEnemyTable[3].e_set(81);
		RoomOkEnemyTable[3].e_set(82);
		RoomOkEnemyTable[3].e_set(83);

		RoomOkEnemyTable[4].e_set(0);
		RoomOkEnemyTable[4].e_set(1);
		RoomOkEnemyTable[4].e_set(2);
		RoomOkEnemyTable[4].e_set(9);
		RoomOkEnemyTable[4].e_set(10);
		RoomOkEnemyTable[4].e_set(11);
		RoomOkEnemyTable[4].e_set(12);
		RoomOkEnemyTable[4].e_set(13);
		RoomOkEnemyTable[4].e_set(14);
		RoomOkEnemyTable[4].e_set(18);
		RoomOkEnemyTable[4].e_set(19);
		RoomOkEnemyTable[4].e_set(39);
		RoomOkEnemyTable[4].e_set(40);
		RoomOkEnemyTable[4].e_set(48);
		RoomOkEnemyTable[4].e_set(49);
		RoomOkEnemyTable[4].e_set(50);
		RoomOkEnemyTable[4].e_set(53);
		RoomOkEnemyTable[4].e_set(60);
		RoomOkEnemyTable[4].e_set(61);
		RoomOkEnemyTable[4].e_set(69);
		RoomOkEnemyTable[4].e_set(70);
		RoomOkEnemyTable[4].e_set(71);
		RoomOkEnemyTable[4].e_set(72);
		RoomOkEnemyTable[4].e_set(73);
		RoomOkEnemyTable[4].e_set(74);
		RoomOkEnemyTable[4].e_set(75);
		RoomOkEnemyTable[4].e_set(76);
		RoomOkEnemyTable[4].e_set(77);
		RoomOkEnemyTable[4].e_set(90);
		RoomOkEnemyTable[4].e_set(92);

		RoomOkEnemyTable[5].e_set(0);
		RoomOkEnemyTable[5].e_set(1);
		RoomOkEnemyTable[5].e_set(2);
		RoomOkEnemyTable[5].e_set(3);
		RoomOkEnemyTable[5].e_set(4);
		RoomOkEnemyTable[5].e_set(5);
		RoomOkEnemyTable[5].e_set(6);
		RoomOkEnemyTable[5].e_set(7);
		RoomOkEnemyTable[5].e_set(8);
		RoomOkEnemyTable[5].e_set(15);
		RoomOkEnemyTable[5].e_set(16);
		RoomOkEnemyTable[5].e_set(17);
		RoomOkEnemyTable[5].e_set(51);
		RoomOkEnemyTable[5].e_set(52);
		RoomOkEnemyTable[5].e_set(53);
		RoomOkEnemyTable[5].e_set(54);
		RoomOkEnemyTable[5].e_set(55);
		RoomOkEnemyTable[5].e_set(56);
		RoomOkEnemyTable[5].e_set(63);
		RoomOkEnemyTable[5].e_set(64);
		RoomOkEnemyTable[5].e_set(65);
		RoomOkEnemyTable[5].e_set(75);
		RoomOkEnemyTable[5].e_set(76);
		RoomOkEnemyTable[5].e_set(77);
		RoomOkEnemyTable[5].e_set(78);
		RoomOkEnemyTable[5].e_set(79);
		RoomOkEnemyTable[5].e_set(80);
		RoomOkEnemyTable[5].e_set(81);
		RoomOkEnemyTable[5].e_set(82);
		RoomOkEnemyTable[5].e_set(83);

		RoomOkEnemyTable[6].e_set(0);
		RoomOkEnemyTable[6].e_set(1);
		RoomOkEnemyTable[6].e_set(2);
		RoomOkEnemyTable[6].e_set(15);
		RoomOkEnemyTable[6].e_set(16);
		RoomOkEnemyTable[6].e_set(17);
		RoomOkEnemyTable[6].e_set(18);
		RoomOkEnemyTable[6].e_set(19);
		RoomOkEnemyTable[6].e_set(21);
		RoomOkEnemyTable[6].e_set(39);
		RoomOkEnemyTable[6].e_set(40);
		RoomOkEnemyTable[6].e_set(41);
		RoomOkEnemyTable[6].e_set(42);
		RoomOkEnemyTable[6].e_set(43);
		RoomOkEnemyTable[6].e_set(44);
		RoomOkEnemyTable[6].e_set(45);
		RoomOkEnemyTable[6].e_set(46);
		RoomOkEnemyTable[6].e_set(47);
		RoomOkEnemyTable[6].e_set(48);
		RoomOkEnemyTable[6].e_set(49);
		RoomOkEnemyTable[6].e_set(50);
		RoomOkEnemyTable[6].e_set(57);
		RoomOkEnemyTable[6].e_set(58);
		RoomOkEnemyTable[6].e_set(59);
		RoomOkEnemyTable[6].e_set(69);
		RoomOkEnemyTable[6].e_set(70);
		RoomOkEnemyTable[6].e_set(71);
		RoomOkEnemyTable[6].e_set(87);
		RoomOkEnemyTable[6].e_set(88);
		RoomOkEnemyTable[6].e_set(89);

		RoomOkEnemyTable[7].e_set(0);
		RoomOkEnemyTable[7].e_set(1);
		RoomOkEnemyTable[7].e_set(2);
		RoomOkEnemyTable[7].e_set(3);
		RoomOkEnemyTable[7].e_set(5);
		RoomOkEnemyTable[7].e_set(6);
		RoomOkEnemyTable[7].e_set(8);
		RoomOkEnemyTable[7].e_set(18);
		RoomOkEnemyTable[7].e_set(19);
		RoomOkEnemyTable[7].e_set(21);
		RoomOkEnemyTable[7].e_set(22);
		RoomOkEnemyTable[7].e_set(23);
		RoomOkEnemyTable[7].e_set(39);
		RoomOkEnemyTable[7].e_set(40);
		RoomOkEnemyTable[7].e_set(41);
		RoomOkEnemyTable[7].e_set(66);
		RoomOkEnemyTable[7].e_set(67);
		RoomOkEnemyTable[7].e_set(68);
		RoomOkEnemyTable[7].e_set(69);
		RoomOkEnemyTable[7].e_set(70);
		RoomOkEnemyTable[7].e_set(71);
		RoomOkEnemyTable[7].e_set(72);
		RoomOkEnemyTable[7].e_set(73);
		RoomOkEnemyTable[7].e_set(74);
		RoomOkEnemyTable[7].e_set(78);
		RoomOkEnemyTable[7].e_set(79);
		RoomOkEnemyTable[7].e_set(80);
		RoomOkEnemyTable[7].e_set(81);
		RoomOkEnemyTable[7].e_set(83);

		RoomOkEnemyTable[8].e_set(0);
		RoomOkEnemyTable[8].e_set(1);
		RoomOkEnemyTable[8].e_set(15);
		RoomOkEnemyTable[8].e_set(16);
		RoomOkEnemyTable[8].e_set(21);
		RoomOkEnemyTable[8].e_set(23);
		RoomOkEnemyTable[8].e_set(27);
		RoomOkEnemyTable[8].e_set(36);
		RoomOkEnemyTable[8].e_set(37);
		RoomOkEnemyTable[8].e_set(38);
		RoomOkEnemyTable[8].e_set(39);
		RoomOkEnemyTable[8].e_set(40);
		RoomOkEnemyTable[8].e_set(41);
		RoomOkEnemyTable[8].e_set(42);
		RoomOkEnemyTable[8].e_set(43);
		RoomOkEnemyTable[8].e_set(44);
		RoomOkEnemyTable[8].e_set(46);
		RoomOkEnemyTable[8].e_set(47);
		RoomOkEnemyTable[8].e_set(48);
		RoomOkEnemyTable[8].e_set(49);
		RoomOkEnemyTable[8].e_set(50);
		RoomOkEnemyTable[8].e_set(66);
		RoomOkEnemyTable[8].e_set(67);
		RoomOkEnemyTable[8].e_set(68);
		RoomOkEnemyTable[8].e_set(69);
		RoomOkEnemyTable[8].e_set(70);
		RoomOkEnemyTable[8].e_set(71);
		RoomOkEnemyTable[8].e_set(93);
		RoomOkEnemyTable[8].e_set(94);
		RoomOkEnemyTable[8].e_set(95);

		RoomOkEnemyTable[9].e_set(0);
		RoomOkEnemyTable[9].e_set(1);
		RoomOkEnemyTable[9].e_set(2);
		RoomOkEnemyTable[9].e_set(4);
		RoomOkEnemyTable[9].e_set(7);
		RoomOkEnemyTable[9].e_set(15);
		RoomOkEnemyTable[9].e_set(16);
		RoomOkEnemyTable[9].e_set(17);
		RoomOkEnemyTable[9].e_set(20);
		RoomOkEnemyTable[9].e_set(39);
		RoomOkEnemyTable[9].e_set(40);
		RoomOkEnemyTable[9].e_set(52);
		RoomOkEnemyTable[9].e_set(55);
		RoomOkEnemyTable[9].e_set(57);
		RoomOkEnemyTable[9].e_set(58);
		RoomOkEnemyTable[9].e_set(59);
		RoomOkEnemyTable[9].e_set(62);
		RoomOkEnemyTable[9].e_set(64);
		RoomOkEnemyTable[9].e_set(65);
		RoomOkEnemyTable[9].e_set(82);
		RoomOkEnemyTable[9].e_set(83);
		RoomOkEnemyTable[9].e_set(87);
		RoomOkEnemyTable[9].e_set(88);
		RoomOkEnemyTable[9].e_set(89);
		RoomOkEnemyTable[9].e_set(90);
		RoomOkEnemyTable[9].e_set(91);
		RoomOkEnemyTable[9].e_set(92);
		RoomOkEnemyTable[9].e_set(96);
		RoomOkEnemyTable[9].e_set(97);
		RoomOkEnemyTable[9].e_set(98);

		for(int i=0;i<103;i++) {
			if(i>=99) {
				continue;
			}
			RoomOkEnemyTable[10].e_set(i);
		}
		
		EventTable = new EventParam[28];	//		ID,	LastF,	EveTyp,	bgnNoR,	EndNoR,		jdgRule,				exeRule
		EventTable[0].set(	0,		1,		4,		0,	13,	new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[1].set(	1,		1,		0,	14,	16,	new EventJudge(CharaEventExecs.CharaSelectParty_judge),	new EventExe(CharaEventExecs.no_exe));
		EventTable[2].set(	2,		1,		0,	17,	22,	new EventJudge(CharaEventExecs.StatusCustom_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[3].set(	3,		1,		0,	23,	25,	new EventJudge(CharaEventExecs.SkillGet_judge),			new EventExe(CharaEventExecs.no_exe));
		EventTable[4].set(	4,		1,		0,	26,	30,	new EventJudge(CharaEventExecs.ticket_change_judge),	new EventExe(CharaEventExecs.no_exe));
		EventTable[5].set(	5,		1,		0,	31,	33,	new EventJudge(CharaEventExecs.FloorChange_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[6].set(	6,		1,		0,	34,	36,	new EventJudge(CharaEventExecs.Reward_judge),			new EventExe(CharaEventExecs.no_exe));
		EventTable[7].set(	7,		1,		0,	37,	46,	new EventJudge(CharaEventExecs.tansaku_start_judge),	new EventExe(CharaEventExecs.no_exe));
		EventTable[8].set(	8,		1,		0,	47,	49,	new EventJudge(CharaEventExecs.safe_erea_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[9].set(	9,		1,		0,	50,	59,	new EventJudge(CharaEventExecs.box_erea_judge),			new EventExe(CharaEventExecs.no_exe));
		EventTable[10].set(	10,		1,		2,	60,	64,	new EventJudge(CharaEventExecs.enemy_erea_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[11].set(	11,		2,		1,	65,	73,	new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[12].set(	12,		6,		4,	74,	80,	new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[13].set(	13,		11,		4,	81,	86,	new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[14].set(	14,		25,		2,	87,	91,	new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[15].set(	15,		26,		1,	92,	95,	new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[16].set(	16,		51,		4,	96,	102,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[17].set(	17,		76,		1,	103,106,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[18].set(	18,		101,	1,	107,121,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.kanrinin_get_exe));
		EventTable[19].set(	19,		1,		3,	122,126,new EventJudge(CharaEventExecs.Yorisiro_Break_judge),	new EventExe(CharaEventExecs.no_exe));
		EventTable[20].set(	20,		1,		2,	127,130,new EventJudge(CharaEventExecs.boss_judge),				new EventExe(CharaEventExecs.no_exe));
		EventTable[21].set(	21,		16,		1,	131,136,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[22].set(	22,		1,		4,	137,142,new EventJudge(CharaEventExecs.training_judge),			new EventExe(CharaEventExecs.no_exe));
		EventTable[23].set(	23,		21,		4,	143,150,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[24].set(	24,		31,		4,	151,157,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[25].set(	25,		46,		0,	158,165,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[26].set(	26,		81,		0,	166,169,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		EventTable[27].set(	27,		121,	2,	170,173,new EventJudge(CharaEventExecs.floor_town_judge),		new EventExe(CharaEventExecs.no_exe));
		
		ChipsTable = new ChipsParam[33];
		//		ID	MemBSID	bgnSkNo	SkNum
		ChipsTable[0].set(0		,1		,0,	2);
		ChipsTable[1].set(1		,0		,2,	2);
		ChipsTable[2].set(2		,0		,4,	2);
		ChipsTable[3].set(3		,2		,6,	1);
		ChipsTable[4].set(4		,4		,7,	2);
		ChipsTable[5].set(5		,0		,9,	2);
		ChipsTable[6].set(6		,0		,11,1);
		ChipsTable[7].set(7		,0		,12,2);
		ChipsTable[8].set(8		,0		,14,2);
		ChipsTable[9].set(9		,0		,16,1);
		ChipsTable[10].set(10	,0		,17,2);
		ChipsTable[11].set(11	,0		,19,2);
		ChipsTable[12].set(12	,4		,21,1);
		ChipsTable[13].set(13	,4		,22,2);
		ChipsTable[14].set(14	,2		,24,1);
		ChipsTable[15].set(15	,0		,25,2);
		ChipsTable[16].set(16	,0		,27,2);
		ChipsTable[17].set(17	,0		,29,2);
		ChipsTable[18].set(18	,0		,31,2);
		ChipsTable[19].set(19	,0		,33,1);
		ChipsTable[20].set(20	,0		,34,2);
		ChipsTable[21].set(21	,0		,36,2);
		ChipsTable[22].set(22	,0		,38,1);
		ChipsTable[23].set(23	,2		,39,2);
		ChipsTable[24].set(24	,0		,41,3);
		ChipsTable[25].set(25	,0		,44,2);
		ChipsTable[26].set(26	,0		,46,2);
		ChipsTable[27].set(27	,0		,48,3);
		ChipsTable[28].set(28	,0		,51,2);
		ChipsTable[29].set(29	,0		,53,2);
		ChipsTable[30].set(30	,1		,55,3);
		ChipsTable[31].set(31	,4		,58,3);
		ChipsTable[32].set(32	,0		,61,2);


	}
}
