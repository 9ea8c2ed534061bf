/*
 * Delegate signature for running event number no, returning bool.
 */
using UnityEngine;

	public delegate bool EventExe(int no);
