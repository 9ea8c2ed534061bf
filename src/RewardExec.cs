/*
 * Delegate signature for granting a reward from an int parameter.
 */
using UnityEngine;

	public delegate void RewardExec(int param);
