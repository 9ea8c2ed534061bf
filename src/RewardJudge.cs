/*
 * Delegate signature for judging a reward from an int parameter.
 */
using UnityEngine;

	public delegate bool RewardJudge(int param);
