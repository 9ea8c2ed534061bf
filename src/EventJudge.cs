/*
 * Delegate signature for judging event number no, returning bool.
 */
using UnityEngine;

	public delegate bool EventJudge(int no);
