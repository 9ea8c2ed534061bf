/*
 * Serializable pairing of a skill number with a count, so Unity can store it in serialized fields.
 */
using UnityEngine;
using System;

[Serializable]
public struct SKILL_BOX
{
	public int skill_no;
	public int Num;
}
