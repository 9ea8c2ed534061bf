/*
 * Delegate signature for running skill skillno from user on target.
 */
using UnityEngine;

	public delegate void SkillExec(GameObject user, GameObject target, bool member_flg, int skillno);
