/*
 * Describes one room: hidden flag, enemies, two field elements, background, object type (chest or
 * free search), subtype and chest rank.
 */
using UnityEngine;

public struct Room_Class
{
	///<summary>隠し部屋かどうか</summary>
	public bool hydeflg;
    public EnemyParam[] Enemy;
	///<summary>フィールド属性１</summary>
	public int RoomElement1;
	///<summary>フィールド属性２</summary>
	public int RoomElement2;
	///<summary>背景</summary>
	public int RoomBack;
	///<summary>部屋オブジェクト種別＜0=宝箱、1=自由探索＞</summary>
	public int RoomObjectType;
	///<summary>種別のサブタイプ[判別用]</summary>
	public int SubType;
	///<summary>宝箱のRank</summary>
	public int BoxRank;
}
