/*
 * Gathers the game's shared numbers: small wrapper structs that keep box, character and party
 * numbers apart, ConstData's grouped int constants used as table indexes and counts, and enums
 * that give those same numbers other names. Each *_NUM constant is the count of its group, one
 * past its last value, so it can bound a loop or size an array. Several enums reuse one ConstData
 * value under different names, so members of different enums can be equal as ints. The wrapper
 * structs compare by their no field alone.
 */
using UnityEngine;

/// <summary>
/// Wraps an int so a member-box number has its own type; converting to or from int needs an
/// explicit cast.
/// </summary>
public struct MEMBERBOX_NO
{
    public int no;

    /// <summary>
    /// Unboxes obj directly: a null argument or a boxed value of another type throws instead of
    /// returning false.
    /// </summary>
    public override bool Equals(object obj) {
        MEMBERBOX_NO no2 = (MEMBERBOX_NO)obj;
        return no == no2.no;
    }

    /// <summary>
    /// Every value hashes to 0, which agrees with Equals; in a hash set or dictionary, all keys
    /// share one bucket.
    /// </summary>
    public override int GetHashCode() {
        return 0;
    }

    public static bool operator ==(MEMBERBOX_NO c1, MEMBERBOX_NO c2) {
        return c1.no == c2.no;
    }

    public static bool operator !=(MEMBERBOX_NO c1, MEMBERBOX_NO c2) {
        return !(c1.no == c2.no);
    }

    /// <summary>
    /// No range check: any int, negative included, becomes a box number.
    /// </summary>
    public static explicit operator MEMBERBOX_NO(int i) {
        MEMBERBOX_NO result;
        result.no = i;
        return result;
    }

    public static explicit operator int(MEMBERBOX_NO h) {
        return h.no;
    }

}
/// <summary>
/// Same pattern as MEMBERBOX_NO, kept as a separate type so a character number cannot be passed
/// where a box or party number is expected; it reads as an int implicitly, as an image index.
/// </summary>
public struct CHARACTOR_NO
{
    public int no;

    // Rows of TableData.MemberBaseTable: the four starters (get_chara_name 0, 4, 8, 12) and the
    // manager (20), under the names of the characters and of their classes.
    public static readonly CHARACTOR_NO KAYURI = (CHARACTOR_NO)0, SOULDIER = KAYURI;
    public static readonly CHARACTOR_NO TIA = (CHARACTOR_NO)4, MAGICIAN = TIA;
    public static readonly CHARACTOR_NO QUALICE = (CHARACTOR_NO)8, HEAL = QUALICE;
    public static readonly CHARACTOR_NO COTTO = (CHARACTOR_NO)12, THIEF = COTTO;
    public static readonly CHARACTOR_NO MANAGER = (CHARACTOR_NO)20;

    /// <summary>
    /// Same unboxing as MEMBERBOX_NO.Equals, so null or another type throws.
    /// </summary>
    public override bool Equals(object obj) {
        CHARACTOR_NO no2 = (CHARACTOR_NO)obj;
        return no == no2.no;
    }

    public override int GetHashCode() {
        return 0;
    }

    public static bool operator ==(CHARACTOR_NO c1, CHARACTOR_NO c2) {
        return c1.no == c2.no;
    }

    public static bool operator !=(CHARACTOR_NO c1, CHARACTOR_NO c2) {
        return !(c1.no == c2.no);
    }

    public static explicit operator CHARACTOR_NO(int i) {
        CHARACTOR_NO result;
        result.no = i;
        return result;
    }

    /// <summary>
    /// Because int converts implicitly only in this direction, c == 4 compiles as an int
    /// comparison, while turning 4 into a CHARACTOR_NO still needs a cast.
    /// </summary>
    public static implicit operator int(CHARACTOR_NO h) {
        return h.no;
    }

}
/// <summary>
/// Party slot number; explicit conversions both ways, as with MEMBERBOX_NO.
/// </summary>
public struct PARTY_NO
{
    public int no;

    /// <summary>
    /// Slots 0 to 3 of a four-member party.
    /// </summary>
    public static readonly PARTY_NO MEMBER1 = (PARTY_NO)0, MEMBER2 = (PARTY_NO)1, MEMBER3 = (PARTY_NO)2, MEMBER4 = (PARTY_NO)3;
    /// <summary>
    /// Static readonly fields initialize in textual order, so PARTY_TOP copies MEMBER1 after it is
    /// set; MAX is 4 (PARTY_NUM), one past MEMBER4, so it works as a loop bound.
    /// </summary>
    public static readonly PARTY_NO PARTY_TOP = MEMBER1, MAX = (PARTY_NO)ConstData.PARTY_NUM;

    public override bool Equals(object obj) {
        PARTY_NO no2 = (PARTY_NO)obj;
        return no == no2.no;
    }

    public override int GetHashCode() {
        return 0;
    }

    public static bool operator ==(PARTY_NO c1, PARTY_NO c2) {
        return c1.no == c2.no;
    }

    public static bool operator !=(PARTY_NO c1, PARTY_NO c2) {
        return !(c1.no == c2.no);
    }

    public static explicit operator PARTY_NO(int i) {
        PARTY_NO result;
        result.no = i;
        return result;
    }

    public static explicit operator int(PARTY_NO h) {
        return h.no;
    }

}
/// <summary>
/// Only a container: its nested structs group const ints and hold no instance data, apart from
/// AT_SKILL and ELEMENT, which are real value types.
/// </summary>
public class ConstData
{

    /// <summary>
    /// Ability numbers 0 to 49, counted by ABILITY_NUM (50); ABILITY_NO gives a few of them other
    /// names.
    /// </summary>
    public struct ABILITY
    {
        public const int critical = 0;

        public const int e_critical = 1;

        public const int e_dodge = 2;

        public const int dodge = 3;

        public const int p_guard = 4;

        public const int cri_dodge = 5;

        public const int wakeup = 6;

        public const int vampire = 7;

        public const int dominate = 8;

        public const int soul_vamp = 9;

        public const int double_atk = 10;

        public const int diehard = 11;

        public const int hp_reject = 12;

        public const int chase_attack = 13;

        public const int fire_atk = 14;

        public const int water_atk = 15;

        public const int wind_atk = 16;

        public const int ground_atk = 17;

        public const int virus = 18;

        public const int poizon_atk = 19;

        public const int curse_atk = 20;

        public const int charm_atk = 21;

        public const int palyze_atk = 22;

        public const int sleep_atk = 23;

        public const int heelsong = 24;

        public const int carepiece = 25;

        public const int escape = 26;

        public const int unlock = 27;

        public const int greed = 28;

        public const int weponcustom = 29;

        public const int godfeel = 30;

        public const int assassin = 31;

        public const int spiritfeel = 32;

        public const int eleanalyze = 33;

        public const int mimicry = 34;

        public const int eagleeye = 35;

        public const int oukadance = 36;

        public const int wakepower = 37;

        public const int constcancel = 38;

        public const int synchronize = 39;

        public const int untrap = 40;

        public const int purify = 41;

        public const int check = 42;

        public const int revenge = 43;

        public const int cursemaker = 44;

        public const int poizonmaker = 45;

        public const int uncontrol = 46;

        public const int infected = 47;

        public const int kimegao = 48;

        public const int heel_all = 49;
    }

    /// <summary>
    /// A separate numbering from the ABILITY_TYPE_AT/DF/ACTAFTER/TURNSTART constants below: here
    /// at_replace is 1, while there ABILITY_TYPE_DF is 1, so the two sets cannot be swapped.
    /// </summary>
    public struct ABILITY_TYPE
    {
        public const int pre_act = 0;

        public const int at_replace = 1;

        public const int at_after = 2;

        public const int act_after = 3;

        public const int etc = 4;
    }

    /// <summary>
    /// Action kinds 0 to 6; Action.ACTION names the same numbers, with EFFECT equal to SKIP (5).
    /// </summary>
    public struct ACT
    {
        public const int ATTACK = 0;

        public const int SKILL = 1;

        public const int ESCAPE = 2;

        public const int SLEEP = 3;

        public const int CURSE = 4;

        public const int SKIP = 5;

        public const int ABILITY = 6;
    }

    /// <summary>
    /// Thirteen values, counted by ATK_ELEMENT_NUM. SLASH 1 to GROUND 7 sit 5 below the UD_PARAM
    /// slot of the same name (SLASH 6, GROUND 12); POISON 8 to PARALYZE 12 carry status names.
    /// </summary>
    public struct ATK_ELEMENT
    {
        public const int NONE = 0;

        public const int SLASH = 1;

        public const int BLOW = 2;

        public const int THRUST = 3;

        public const int FIRE = 4;

        public const int WATER = 5;

        public const int WIND = 6;

        public const int GROUND = 7;

        public const int POISON = 8;

        public const int SLEEP = 9;

        public const int CHARM = 10;

        public const int CURSE = 11;

        public const int PARALYZE = 12;
    }

    /// <summary>
    /// Base physical resistances that BattleParam.slash, blow and thrust add their modifiers to.
    /// </summary>
    public struct AT_SKILL
    {
        public int SLASH;

        public int BLOW;

        public int THRUST;
    }

    /// <summary>
    /// BGM rows 0 to 7 (BGM_NUM 8); BGM_LIST renames FIELD1 to FIELD3.
    /// </summary>
    public struct BGM
    {
        public const int BOSS1 = 0;

        public const int BOSS2 = 1;

        public const int BATTLE1 = 2;

        public const int TITLE = 3;

        public const int TOWN = 4;

        public const int FIELD1 = 5;

        public const int FIELD2 = 6;

        public const int FIELD3 = 7;
    }

    /// <summary>
    /// Four ranks times four elements in the order fire, water, wind, ground: index = 4 × (rank −
    /// 1) + element, so R3_WIND is 4 × 2 + 2 = 10. NONE comes after them at 16, and CARDELEMENT_NUM
    /// (17) counts it.
    /// </summary>
    public struct CARDELEMENT
    {
        public const int R1_FIRE = 0;

        public const int R1_WATER = 1;

        public const int R1_WIND = 2;

        public const int R1_GROUND = 3;

        public const int R2_FIRE = 4;

        public const int R2_WATER = 5;

        public const int R2_WIND = 6;

        public const int R2_GROUND = 7;

        public const int R3_FIRE = 8;

        public const int R3_WATER = 9;

        public const int R3_WIND = 10;

        public const int R3_GROUND = 11;

        public const int R4_FIRE = 12;

        public const int R4_WATER = 13;

        public const int R4_WIND = 14;

        public const int R4_GROUND = 15;

        public const int NONE = 16;
    }

    /// <summary>
    /// Base elemental resistances that BattleParam.fire, water, wind and ground add their modifiers
    /// to.
    /// </summary>
    public struct ELEMENT
    {
        public int FIRE;

        public int WATER;

        public int WIND;

        public int GROUND;
    }

    public struct EVENT_IMAGE
    {
        public const int KANRININ = 0;
    }

    /// <summary>
    /// Faces 0 to 4, counted by EVENT_IMAGE_FACE_NUM (5).
    /// </summary>
    public struct EVENT_IMAGE_FACE
    {
        public const int NORMAL = 0;

        public const int KI = 1;

        public const int DO = 2;

        public const int AI = 3;

        public const int RAKU = 4;
    }

    /// <summary>
    /// Event kinds 0 to 9, counted by EVENT_TYPE_NUM (10).
    /// </summary>
    public struct EVENT_TYPE
    {
        public const int warp = 0;

        public const int switchs = 1;

        public const int rock = 2;

        public const int hakase = 3;

        public const int seirei = 4;

        public const int torihiki = 5;

        public const int el_heel = 6;

        public const int big_box = 7;

        public const int big_trap = 8;

        public const int key_change = 9;
    }

    /// <summary>
    /// Help pages 0 to 12, counted by HELP_IMAGE_NUM (13).
    /// </summary>
    public struct HELP_IMAGE
    {
        public const int TANSAKU = 0;

        public const int BATTLE = 1;

        public const int ESCAPE = 2;

        public const int STATE_ERR = 3;

        public const int PARAM_CHANGE = 4;

        public const int BOX = 5;

        public const int BOSS = 6;

        public const int SAFE = 7;

        public const int STATUS = 8;

        public const int KYOKA = 9;

        public const int SKILL = 10;

        public const int TRAINING = 11;

        public const int ETC = 12;
    }

    /// <summary>
    /// Same order as the first four ROOM_ELEMENT values; KYOKA_STONE_TYPE_NUM is 4.
    /// </summary>
    public struct KYOKA_STONE_TYPE
    {
        public const int FIRE = 0;

        public const int WATER = 1;

        public const int WIND = 2;

        public const int GROUND = 3;
    }

    /// <summary>
    /// Member sort numbering differs from S_SORT_TYPE: rare_up is 2 here but 1 there, so a sort
    /// number must stay with its own list.
    /// </summary>
    public struct M_SORT_TYPE
    {
        public const int get = 0;

        public const int no = 1;

        public const int rare_up = 2;

        public const int rare_down = 3;

        public const int element = 4;
    }

    /// <summary>
    /// RANK_NUM (5) includes NO_DROP. STAMP starts at NORMAL 0, so by value STAMP = RANK − 1 for
    /// ranks 1 to 4 (RANK.RARE 2, STAMP.RARE 1).
    /// </summary>
    public struct RANK
    {
        public const int NO_DROP = 0;

        public const int NORMAL = 1;

        public const int RARE = 2;

        public const int HIGH_RARE = 3;

        public const int SUPER_RARE = 4;
    }

    public struct ROOMBACK_FRONT
    {
        public const int GRASS = 0;
    }

    /// <summary>
    /// Room contents 0 to 7 (ROOMOBJ_TYPE_NUM 8); NONE is 6, not the last value, and BOSS follows
    /// it at 7.
    /// </summary>
    public struct ROOMOBJ_TYPE
    {
        public const int ENEMY = 0;

        public const int EVENT = 1;

        public const int BOX = 2;

        public const int UP_STAIRS = 3;

        public const int SAFE_ZONE = 4;

        public const int TOWN = 5;

        public const int NONE = 6;

        public const int BOSS = 7;
    }

    /// <summary>
    /// Backgrounds 0 to 11, counted by ROOMBACK_NUM (12).
    /// </summary>
    public struct ROOM_BACK
    {
        public const int SOGEN = 0;

        public const int FOREST = 1;

        public const int SABAKU = 2;

        public const int NENDO = 3;

        public const int FUYUYAMA = 4;

        public const int SANGAKU = 5;

        public const int CAVE = 6;

        public const int KOHAN = 7;

        public const int NUMA = 8;

        public const int KAZAN = 9;

        public const int SHIRO = 10;

        public const int TOWN = 11;
    }

    /// <summary>
    /// NONE (4) follows the four elements; ROOM_ELEMENT_NUM (5) counts it.
    /// </summary>
    public struct ROOM_ELEMENT
    {
        public const int FIRE = 0;

        public const int WATER = 1;

        public const int WIND = 2;

        public const int GROUND = 3;

        public const int NONE = 4;
    }

    /// <summary>
    /// Sound effects 0 to 13, counted by SE_NUM (14).
    /// </summary>
    public struct SE
    {
        public const int NO = 0;

        public const int SHA = 1;

        public const int UP = 2;

        public const int DOWN = 3;

        public const int GACHA = 4;

        public const int OPEN = 5;

        public const int OPENFIELD = 6;

        public const int CACHI = 7;

        public const int KAIHI = 8;

        public const int STEP = 9;

        public const int SHA2 = 10;

        public const int SHAKIN = 11;

        public const int CHARI = 12;

        public const int KIRAKIRA = 13;
    }

    public struct STAMP
    {
        public const int NORMAL = 0;

        public const int RARE = 1;

        public const int HIGH_RARE = 2;

        public const int SUPER_RARE = 3;
    }

    /// <summary>
    /// Skill sort numbers; SKILL_SORT_TYPE mirrors all four of them.
    /// </summary>
    public struct S_SORT_TYPE
    {
        public const int get = 0;

        public const int rare_up = 1;

        public const int rare_down = 2;

        public const int s_no = 3;
    }

    public struct TICKET_TYPE
    {
        public const int YORISIRO_BRONZE = 0;

        public const int YORISIRO_SILVER = 1;

        public const int YORISIRO_GOLD = 2;
    }

    public struct TOWER_TYPE
    {
        public const int NORMAL = 0;

        public const int SMALL_LOW = 1;

        public const int SMALL_MID = 2;

        public const int SMALL_HIGH = 3;
    }

    /// <summary>
    /// Slots of BattleParam.ud_param. The accessors there use these numbers as literals (hp 0
    /// through ground 12), and ud_param_reset sizes the array with the literal 13, which equals
    /// UD_PARAM_NUM.
    /// </summary>
    public struct UD_PARAM
    {
        public const int HP = 0;

        public const int AT = 1;

        public const int DF = 2;

        public const int AGI = 3;

        public const int DEX = 4;

        public const int INT = 5;

        public const int SLASH = 6;

        public const int BLOW = 7;

        public const int THRUST = 8;

        public const int FIRE = 9;

        public const int WATER = 10;

        public const int WIND = 11;

        public const int GROUND = 12;
    }

    public const int GameVersion = 2;

    public const int targetFrameRate = 30;

    public const float BGM_VOLUME = 1f;

    public const float SE_VOLUME = 1f;

    public const int TICKET_TYPE_NUM = 3;

    public const int HELP_IMAGE_NUM = 13;

    public const int BGM_NUM = 8;

    public const int SE_NUM = 14;

    public const int SKILL_TYPE_NORMAL = 0;

    public const int SKILL_TYPE_HEEL = 1;

    public const int SKILL_TYPE_ANALYZE = 2;

    public const int SKILL_TYPE_ROOMSERCH = 3;

    public const int EFFECT_NUM = 44;

    /// <summary>
    /// Row count of TableData.SkillTable as EnemyParam.set samples it: Random.Range(0, 79) yields 0
    /// to 78.
    /// </summary>
    public const int SKILL_NUM = 79;

    public const int ITEM_NUM = 24;

    public const int LOG_WAIT = 3;

    public const int LOG_TYPE_NEW = 0;

    public const int LOG_TYPE_ADD = 1;

    public const int ENEMY_RANKUP_PACE = 5;

    public const int ENEMY_RANK_BORDER = 11;

    public const int BOSS_RANK_BORDER = 18;

    public const int POPUP_MAX_STRING = 15;

    public const int STRAGE_MAX = 999;

    public const int M_SORT_TYPE_NUM = 5;

    public const int S_SORT_TYPE_NUM = 4;

    public const int KYOKA_STONE_TYPE_NUM = 4;

    /// <summary>
    /// KEY_TYPE_BRONZE to BLACK are 0 to 3, each paired with the KEY_AT_* float of the same name.
    /// </summary>
    public const int KEY_TYPE_NUM = 4;

    public const int KEY_TYPE_BRONZE = 0;

    public const int KEY_TYPE_SILVER = 1;

    public const int KEY_TYPE_GOLD = 2;

    public const int KEY_TYPE_BLACK = 3;

    public const float KEY_AT_BRONZE = 0.8f;

    public const float KEY_AT_SILVER = 1.2f;

    public const float KEY_AT_GOLD = 2f;

    public const float KEY_AT_BLACK = 999f;

    public const int FLOOR_TYPE_MAX = 11;

    public const int ROOM_MAX = 17;

    public const int ROOM_MEM_MAX = 4;

    public const int ENEMY_NUM = 103;

    public const int YORISHIRO_NUM = 25;

    public const int BOX_RANK_NUM = 8;

    public const int MEMBER_BOX_MAX = 99;

    public const int MEMBER_BOX_MAISU_MAX = 99;

    public const int SKILL_BOX_MAISU_MAX = 99;

    public const int SKILL_BOX_MAX = 99;

    public const int MEMDECK_NUM = 30;

    /// <summary>
    /// Party size, matching PARTY_NO.MAX and EnemyParam's four-entry hate array.
    /// </summary>
    public const int PARTY_NUM = 4;

    public const int RANK_NUM = 5;

    public const int STAMP_NUM = 4;

    public const int DAMAGE_MAX = 99999;

    public const int SMALLTOWR_FLOORMAX = 4;

    public const int EVENT_IMAGE_NUM = 1;

    public const int EVENT_IMAGE_FACE_NUM = 5;

    public const int CARDELEMENT_NUM = 17;

    public const int ROOMBACK_NUM = 12;

    public const int ROOMBACK_FRONT_NUM = 1;

    public const int ACT_TABLE_MAX = 80;

    public const int LOG_TABLE_MAX = 80;

    /// <summary>
    /// A side flag: true for a party member, false for an enemy.
    /// </summary>
    public const bool MEMBER = true;

    public const bool ENEMY = false;

    public const int CHARA_EVENT_NUM = 28;

    public const int CHIPS_NUM = 33;

    public const int REWARD_NUM = 33;

    public const int AUTO_TIME = 40;

    public const int ABILITY_TYPE_AT = 0;

    public const int ABILITY_TYPE_DF = 1;

    public const int ABILITY_TYPE_ACTAFTER = 2;

    public const int ABILITY_TYPE_TURNSTART = 3;

    public const int COST_UP_BASE = 25;

    public const int ROOM_ELEMENT_NUM = 5;

    public const int ATK_ELEMENT_NUM = 13;

    /// <summary>
    /// Size of BattleParam.state_err; STATE_ERR_NONE (-1) is what BattleParamSet writes into every
    /// slot.
    /// </summary>
    public const int STATE_ERR_NUM = 7;

    public const int STATE_ERR_POISON = 0;

    public const int STATE_ERR_SLEEP = 1;

    public const int STATE_ERR_CHARM = 2;

    public const int STATE_ERR_CURSE = 3;

    public const int STATE_ERR_PARALYZE = 4;

    public const int STATE_ERR_PARAM_UP = 5;

    public const int STATE_ERR_PARAM_DOWN = 6;

    public const int STATE_ERR_NONE = -1;

    /// <summary>
    /// Must stay equal to the count of UD_PARAM values and to the array size in
    /// BattleParam.ud_param_reset.
    /// </summary>
    public const int UD_PARAM_NUM = 13;

    public const int EVENT_TYPE_NUM = 10;

    public const int ROOM_ENEMY_MAX = 3;

    public const int ROOMOBJ_TYPE_NUM = 8;

    public const int ABILITY_NUM = 50;

    public const int EXE_LOG_NO = 39;
}
/// <summary>
/// Ability numbers as the skill code names them; each is the ConstData.ABILITY entry (the row in
/// TableData.AbilityTable and get_ability_name) that it stands for.
/// </summary>
public enum ABILITY_NO
{
    CRI_UP = ConstData.ABILITY.critical,
    MAGIC_CRI_UP = ConstData.ABILITY.e_critical,
    HAPINESS_COIN = ConstData.ABILITY.cri_dodge,
    SATSUYAWASE_2 = ConstData.ABILITY.vampire,
    SUPERARMOR = ConstData.ABILITY.hp_reject,
    CHUROSUPIRITTO = ConstData.ABILITY.heel_all,
    /// <summary>
    /// MAX is the ability count (50), one past the last ConstData.ABILITY value.
    /// </summary>
    MAX = ConstData.ABILITY_NUM,
}
/// <summary>
/// BattleParam.ud_param slots of the stats that StateUpDown_ON changes.
/// </summary>
public enum StateParam
{
    at = ConstData.UD_PARAM.AT,
    df = ConstData.UD_PARAM.DF,
    agi = ConstData.UD_PARAM.AGI,
    dex = ConstData.UD_PARAM.DEX,
    Int = ConstData.UD_PARAM.INT,
}
/// <summary>
/// Which stat a lowering-all skill lowers (Skills.down_all_sub).
/// </summary>
public enum ALL_DOWN_TP
{
    AT = ConstData.UD_PARAM.AT,
    DF = ConstData.UD_PARAM.DF,
    AGI = ConstData.UD_PARAM.AGI,
    DEX = ConstData.UD_PARAM.DEX,
    INT = ConstData.UD_PARAM.INT,
}
/// <summary>
/// Rows of StaticData_Resource.Effect_Anim.
/// </summary>
public enum EFFECT_NO
{
    BERSERKER = 6,          //ef007_mahojin01 (the berserker row of SkillTable)
    STATUS_HEAL = 8,        //ef009_kaihuku02 (the status_heal_all row of SkillTable)
    DF_DOPING = 13,         //ef014_doku
    GATAKUGATAKU = 18,      //ef019_up_power
    SAGE = 19,              //ef020_down_power
    HAPINESS_REVERSE = 43,  //ef045_p_guard
}
/// <summary>
/// Attack elements (get_element_name, StaticData_Common.ELEMENT_*).
/// </summary>
public enum EFFECT_ELM
{
    NOT = StaticData_Common.ELEMENT_000_NOELEMENT,
    DARK = StaticData_Common.ELEMENT_002_BLOW,
    WIND = StaticData_Common.ELEMENT_006_WIND,
}
/// <summary>
/// get_battle_msg ids.
/// </summary>
public enum BattleMessage_No
{
    KAIHI = 42,
    MISS = 51,
}
/// <summary>
/// get_common_msg ids.
/// </summary>
public enum COMMON_MSG
{
    YORISIRO_KAIKAE_MSG = 33,
    YORISIRO_KAIKAE_YOUNIN = 64,
    KAIKAE = 66,
    ID_071 = StaticData_Common.COMMONMSG_071_STATE_REGIST,
}
/// <summary>
/// get_common_msg ids of the town rewards.
/// </summary>
public enum JTEXT_COMMON_MSG
{
    CLEAR_INFO2 = 26,
    KOUKA = 28,
    KAGI = 29,
    CLEAR_INFO = 39,
    SMALL_TOWER_CLEAR = 54,
    DEEP_TOWER_CLEAR = 55,
    LAST_TOWER_CLEAR = 56,
}
/// <summary>
/// Rows of StaticData_Resource.SE (play_se).
/// </summary>
public enum SE_NO
{
    KAIHI = ConstData.SE.KAIHI,
    ROOMDETECT = ConstData.SE.KIRAKIRA,
}
/// <summary>
/// CHANGE_SMALL_AREA and CHANGE_QUALITY_TOWER share the value 13; C# allows this, but ToString on
/// 13 may print either name.
/// </summary>
public enum SE_LIST
{
    BUTTON_CANCEL = ConstData.SE.NO,
    BUTTON_OR_COST = ConstData.SE.SHA,
    CHANGE_SMALL_AREA = ConstData.SE.KIRAKIRA,
    CHANGE_QUALITY_TOWER = ConstData.SE.KIRAKIRA,
}
/// <summary>
/// The same sound numbers as SE_LIST, as const ints, so they pass where an int is expected without
/// a cast.
/// </summary>
public struct SEList
{
    public const int SYSTEM_CANCEL = ConstData.SE.NO;
    public const int CH_SELECT = ConstData.SE.SHA;
    public const int YORISIRO_KAIKAE = ConstData.SE.KIRAKIRA;
}
/// <summary>
/// Rows of StaticData_Resource.BGM played on the tower floors.
/// </summary>
public enum BGM_LIST
{
    VITAL = ConstData.BGM.FIELD1,
    RHYTHM = ConstData.BGM.FIELD2,
    DARK_FES = ConstData.BGM.FIELD3,
}
/// <summary>
/// GameSystem.opning_flg: OFF until the opening has been seen (op_system sets 1).
/// </summary>
public enum OPNING_FLG
{
    OFF = 0,
}
/// <summary>
/// Room.RoomObjectType values, named after what the room holds (ConstData.ROOMOBJ_TYPE).
/// </summary>
public enum ROOM_OBJECT_TYPE
{
    NONE = ConstData.ROOMOBJ_TYPE.NONE,
    EVENT = ConstData.ROOMOBJ_TYPE.EVENT,
}
/// <summary>
/// Room.RoomObjectType values, named after what RoomSystem does in the room.
/// </summary>
public enum ROOM_TYPE
{
    /// <summary>
    /// Overlaps ROOM_OBJECT_TYPE by value: NORMAL and EVENT are both 1, WOUND and NONE both 6, so a
    /// cast through int between the two enums keeps the room kind.
    /// </summary>
    BATTLE = ConstData.ROOMOBJ_TYPE.ENEMY,
    NORMAL = ConstData.ROOMOBJ_TYPE.EVENT,
    BOX = ConstData.ROOMOBJ_TYPE.BOX,
    UPSTAIRS = ConstData.ROOMOBJ_TYPE.UP_STAIRS,
    SAVEROOM = ConstData.ROOMOBJ_TYPE.SAFE_ZONE,
    REST = ConstData.ROOMOBJ_TYPE.TOWN,
    WOUND = ConstData.ROOMOBJ_TYPE.NONE,
    BOSS = ConstData.ROOMOBJ_TYPE.BOSS,
}
public class RoomImage
{
    /// <summary>
    /// Room.RoomObjectType values that a battle's end reads and writes.
    /// </summary>
    public enum ROOM_OBJ
    {
        TREASURE_OPEN = ConstData.ROOMOBJ_TYPE.BOX,
        BATTLE_END = ConstData.ROOMOBJ_TYPE.NONE,
        BOSS_ROOM = ConstData.ROOMOBJ_TYPE.BOSS,
    }
}
public enum MEMBER_SORT_TYPE
{
    GET = ConstData.M_SORT_TYPE.get,
    NO = ConstData.M_SORT_TYPE.no,
    RANK_UP = ConstData.M_SORT_TYPE.rare_up,
    RANK_DOWN = ConstData.M_SORT_TYPE.rare_down,
    ELEMENT = ConstData.M_SORT_TYPE.element,
}
public enum SORT_MODE
{
    /// <summary>
    /// One past MEMBER_SORT_TYPE.ELEMENT (4).
    /// </summary>
    MAX = ConstData.M_SORT_TYPE_NUM,
}
public enum SKILL_SORT_TYPE
{
    GET = ConstData.S_SORT_TYPE.get,
    RANK_UP = ConstData.S_SORT_TYPE.rare_up,
    RANK_DOWN = ConstData.S_SORT_TYPE.rare_down,
    S_NO = ConstData.S_SORT_TYPE.s_no,
}
/// <summary>
/// SkillParam.TYPE values.
/// </summary>
public enum SKILL_TYPE
{
    /// <summary>
    /// No member names SKILL_TYPE_NORMAL (0), so a normal skill is the unnamed default value
    /// (SKILL_TYPE)0.
    /// </summary>
    EXTRA = ConstData.SKILL_TYPE_HEEL,
    ANALYZE = ConstData.SKILL_TYPE_ANALYZE,
    SERCH = ConstData.SKILL_TYPE_ROOMSERCH,
}
/// <summary>
/// LogSystem.Log types: a new message clears the panel, an added one scrolls.
/// </summary>
public enum LOG_TYPE
{
    SYSTEM_MSG = ConstData.LOG_TYPE_NEW,
    BATTLE_MSG = ConstData.LOG_TYPE_ADD,
}
public enum HISTORY_TEXT_TYPE
{
    /// <summary>
    /// Equal to LOG_TYPE.BATTLE_MSG (1).
    /// </summary>
    BATTLE = ConstData.LOG_TYPE_ADD,
}
/// <summary>
/// get_battle_msg id of the damage line.
/// </summary>
public enum LOG_TEXT_TYPE
{
    BATTLE_DEFAULT = 1,
}
/// <summary>
/// string_data.set_posi: 0 centre, 1 left.
/// </summary>
public enum POSI
{
    UP_LEFT = 1,
}
public enum Element_no
{
    /// <summary>
    /// Equal to ROOM_ELEMENT.NONE (4), the value after the four Element constants below.
    /// </summary>
    none = ConstData.ROOM_ELEMENT.NONE,
}
public struct Element
{
    public const int FIRE = ConstData.ROOM_ELEMENT.FIRE;
    public const int WATER = ConstData.ROOM_ELEMENT.WATER;
    public const int WIND = ConstData.ROOM_ELEMENT.WIND;
    public const int GROUND = ConstData.ROOM_ELEMENT.GROUND;
}
public class Action
{
    /// <summary>
    /// Unit.action values; EFFECT marks a turn used up by a status effect.
    /// </summary>
    public struct ACTION
    {
        /// <summary>
        /// Covers five of ConstData.ACT's seven values; SLEEP (3) and CURSE (4) have no name here.
        /// </summary>
        public const int ATTACK = ConstData.ACT.ATTACK;
        public const int SKILL = ConstData.ACT.SKILL;
        public const int ESCAPE = ConstData.ACT.ESCAPE;
        public const int EFFECT = ConstData.ACT.SKIP;
        public const int ABILITY = ConstData.ACT.ABILITY;
    }
}
public class StateError
{
    public struct CODE
    {
        /// <summary>
        /// The curse slot (3) of BattleParam.state_err.
        /// </summary>
        public const int BIND = ConstData.STATE_ERR_CURSE;
    }
}
public class StaticData_Ability
{
    public const int ABILITY_006_TAINAIJOUKA = 6;
    public const int ABILITY_024_YASEIHANNOU = 24;
    public const int ABILITY_043_DEIRU_SEISHIN = 43;
    public const int ABILITY_044_KENSIN_D = 44;
    public const int ABILITY_045_YASEIHUKKATU = 45;
    public const int ABILITY_046_EENARI = 46;
}
