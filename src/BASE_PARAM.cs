using UnityEngine;

/// <summary>
/// Fixed base data of one character.
/// </summary>
public struct BASE_PARAM
{
	///<summary>キャラNo</summary>
    public CHARACTOR_NO No;
	///<summary>画像番号</summary>
    public int GRA_NO;
	///<summary>名前</summary>
	public string Name;
	///<summary>固有能力</summary>
	public int Ability;
	///<summary>属性</summary>
    public int Element;
	///<summary>空き</summary>
	public int at_skill;
	///<summary>習得スキル</summary>
	public int skill;
	///<summary>習得スキル数</summary>
	public int skill_num;

	//パラメータ
	///<summary>最大HP</summary>
	public int HP;
	///<summary>物理攻撃力</summary>
	public int AT;
	///<summary>防御力</summary>
	public int DF;
	///<summary>速さ</summary>
	public int AGI;
	///<summary>テクニック</summary>
	public int DEX;
	///<summary>魔法力</summary>
	public int INT;

    ///<summary>ランク補正の最大値</summary>
    public int Kyoka_Num;

	//耐性
	public ConstData.AT_SKILL A_Resist;
	public ConstData.ELEMENT E_Resist;

    //ランクアップに必要な習得ランク
    public int Rank;

}
