/*
 * Delegate signature for running an ability from user on target, returning bool.
 */
using UnityEngine;

	public delegate bool AbillityExec(GameObject user, GameObject target, bool member_flg, int ability_no);
