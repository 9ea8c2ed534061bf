/*
 * Delegate signature for judging an ability, with an extra int parameter, returning bool.
 */
using UnityEngine;

	public delegate bool AbillityJudge(GameObject user, GameObject target, bool member_flg, int ability_no, int para);
