/*
 * Holds a room background number and up to 103 enemy numbers; set clears every slot to -1, e_set
 * fills the first free one, and e_get draws from the filled ones.
 */
using UnityEngine;

public struct ROOM_OK_ENEMYNO{
	public int room_back;
	public int[] enemy_no;
	public int enemy_num;

	public void set(int back_no){
		room_back = back_no;
		enemy_no = new int[103];
		int loop;
		for(loop = 0; loop < 103;loop++){
			enemy_no[loop] = -1;
		}
		enemy_num = 0;
	}

	public void e_set(int e_no){
		int loop;
		for(loop = 0;loop < 103; loop++){
			if(enemy_no[loop] == -1){
				enemy_no[loop] = e_no;
				enemy_num++;
				break;
			}
		}
	}
	//ランクから該当エネミーからランダムに選ぶ
	public int e_get(int rnk){

		int loop = -1;
		while(true){
			// Redraws until the picked enemy's rank is at most rnk.
			loop = UnityEngine.Random.Range(0,enemy_num);

			if(TableData.EnemyBaseTable[enemy_no[loop]].Param.Rank<= rnk){
				return enemy_no[loop];
			}
		}

	}
}
