/*
 * Keeps the game's shared sprites, animator controllers, audio clips and font in static arrays
 * that other code reads by index, and picks card background and frame sprites from an element and
 * a rank. ResourceLoad must run before anything reads these arrays or calls the loaders. It
 * creates every array and fills most of them at once from Unity's Resources folders, and it sets
 * Loaded only after its last assignment. Effect_Sound, SE, Enemy_Image and Yorishiro_BIG_Image are
 * created there but left empty, and LoadSE, LoadYorishiroBig and LoadEnemyImage fill them one slot
 * at a time when asked. The card lookups read a rank from TableData and turn it into a slot in the
 * 17-entry card arrays.
 */
using UnityEngine;
using SaveLoad;

/// <summary>
/// Every member is static, so callers reach the assets through the class name without an instance.
/// The arrays hold one shared state for the whole run. Each later call to ResourceLoad replaces
/// whole arrays, so any array reference a caller kept from before still points at the old contents.
/// </summary>
public class StaticData_Resource : MonoBehaviour {

	/// <summary>
	/// Created with 44 slots. Effect_Sound and Effect_Time are created with the same length, so one
	/// effect index reads the matching entry in all three arrays. Indices above 43 throw
	/// IndexOutOfRangeException.
	/// </summary>
	public static RuntimeAnimatorController[] Effect_Anim;
	/// <summary>
	/// Every slot is null after ResourceLoad. A slot can be used only after LoadSE(no, ef) has
	/// loaded that index, so a caller that plays a sound must load it first or check for null.
	/// </summary>
	public static AudioClip[] Effect_Sound;
	/// <summary>
	/// One float constant per effect index, set in ResourceLoad and read by index elsewhere. The
	/// array length matches Effect_Anim.
	/// </summary>
	public static float[] Effect_Time;
	/// <summary>
	/// 103 slots that stay null until LoadEnemyImage fills one. Slot n holds the file whose number
	/// is n + 1.
	/// </summary>
	public static Sprite[] Enemy_Image;
	/// <summary>
	/// 25 sprites loaded at once by ResourceLoad. Slot n loads the file whose number is n.
	/// </summary>
	public static Sprite[] Yorishiro_Image;
	/// <summary>
	/// 25 slots that stay null until LoadYorishiroBig loads a given index.
	/// </summary>
	public static Sprite[] Yorishiro_BIG_Image;
	/// <summary>
	/// 25 sprites loaded at once, using the same index-to-file numbering as Yorishiro_Image.
	/// </summary>
	public static Sprite[] Yorishiro_info_Image;
	
	
	/// <summary>
	/// 12 backgrounds. Slot n loads the file numbered n, from back000 to back011.
	/// </summary>
	public static Sprite[] RoomBack_Image;
	/// <summary>
	/// Holds a single sprite, so only index 0 is valid.
	/// </summary>
	public static Sprite[] RoomBack_Front_Image;
	/// <summary>
	/// Five sprites. Index 4 holds the mark_none sprite and indices 0 to 3 hold the other marks.
	/// </summary>
	public static Sprite[] RoomElement_Image;
	/// <summary>
	/// 17 sprites. Slots 0 to 15 form four groups of four picked by rank, and within a group the
	/// position is el. Slot 16 is the fallback the lookups use when no group applies.
	/// </summary>
	public static Sprite[] CardBack_Image;
	/// <summary>
	/// Same 17-slot layout as CardBack_Image and read with the same index formula. Slots 12 to 15
	/// point at the same sprites as slots 8 to 11.
	/// </summary>
	public static Sprite[] CardBack_Frame;
	/// <summary>
	/// Seven sprites, each cut from one shared sheet by name.
	/// </summary>
	public static Sprite[] StateErr_Image;
	/// <summary>
	/// Eight slots holding four sprites. Each odd slot repeats the even slot before it, so indices
	/// 2k and 2k + 1 give the same sprite.
	/// </summary>
	public static Sprite[] BOX_Image;
	/// <summary>
	/// Built in the same paired way as BOX_Image, with a second set of files.
	/// </summary>
	public static Sprite[] BOX_S_Image;

	/// <summary>
	/// Four sprites loaded in ResourceLoad.
	/// </summary>
	public static Sprite[] Stamp_Image;
	/// <summary>
	/// 13 sprites loaded in ResourceLoad.
	/// </summary>
	public static Sprite[] Help_Image;
	public static Sprite[] Event_Image;
	/// <summary>
	/// Five sprites whose slot n loads file n_0n.
	/// </summary>
	public static Sprite[] Event_Image_Face;
	/// <summary>
	/// Starts false and becomes true only as the last step of ResourceLoad. No code here sets it
	/// back, so it stays true after the first full load. If a step throws before the end, it stays
	/// false.
	/// </summary>
	public static bool Loaded = false;

	/// <summary>
	/// Returns a card background for a character. The rank comes from TableData.MemberBaseTable at
	/// the character's no field, and el picks the slot within that rank's group of four.
	/// </summary>
	public static Sprite get_CardBack (int el, CHARACTOR_NO no) {
		int rank = TableData.MemberBaseTable [no.no].Param.Rank;
		// Only ranks 1 to 4 map to a group. A rank of 0 or above 4 returns the shared fallback in
		// slot 16, whatever el is.
		if (rank == 0 || rank > 4) {
			return CardBack_Image [16];
		} else {
			// Each rank owns four slots starting at (rank - 1) * 4. For example, el 2 with rank 3
			// gives 2 + 8 = 10. An el from 0 to 3 keeps the result inside the rank's own group. A
			// larger el lands in a later group, or past slot 16, which throws.
			return CardBack_Image [el + (rank - 1) * 4];
		}
	}
	
	/// <summary>
	/// Uses the same rank rules and index formula as the character get_CardBack, but reads
	/// CardBack_Frame. Because of the aliasing in ResourceLoad, rank 4 returns the same frames as
	/// rank 3.
	/// </summary>
	public static Sprite get_CardBackFrame (int el, CHARACTOR_NO no) {
		int rank = TableData.MemberBaseTable [no.no].Param.Rank;
		if (rank == 0 || rank > 4) {
			return CardBack_Frame [16];
		} else {
			// Same formula as get_CardBack. For example, el 1 with rank 4 gives 1 + 12 = 13, and
			// that slot holds the same sprite as slot 9.
			return CardBack_Frame [el + (rank - 1) * 4];
		}
	}
	
	/// <summary>
	/// Returns a card background for a skill. Unlike the character overload, it tests the element
	/// first, and an out-of-range rank falls back to the rank-3 group instead of slot 16.
	/// </summary>
	public static Sprite get_CardBack (int el, int skill_no) {
		// The element test comes before the table lookup. For the none element, skill_no is never
		// used to index SkillTable and slot 16 is returned.
		if (el == (int)Element_no.none) {
			return CardBack_Image [16];
		} else {
			int rank = TableData.SkillTable [skill_no].Rank;
			if (rank == 0 || rank > 4) {
				// A rank of 0 or above 4 is treated as rank 3, so the slot is el + 8. For example,
				// el 1 with rank 0 gives slot 9.
				return CardBack_Image [el + 2 * 4];
			} else {
				// Ranks 1 to 4 use the same group offset as the character lookup. For example, el
				// 3 with rank 2 gives 3 + 4 = 7.
				return CardBack_Image [el + (rank - 1) * 4];
			}
		}
	}
	
	/// <summary>
	/// The frame counterpart of the skill get_CardBack. It applies the same none-element test and
	/// the same rank-3 fallback to CardBack_Frame.
	/// </summary>
	public static Sprite get_CardBackFrame (int el, int skill_no) {
		if (el == (int)Element_no.none) {
			return CardBack_Frame [16];
		} else {
			int rank = TableData.SkillTable [skill_no].Rank;
			if (rank == 0 || rank > 4) {
				// For an out-of-range rank, el + 8 picks frames 8 to 11. Rank 4 goes through the
				// aliases in slots 12 to 15 and reaches the same sprites.
				return CardBack_Frame [el + 2 * 4];
			} else {
				return CardBack_Frame [el + (rank - 1) * 4];
			}
		}
	}

	/// <summary>
	/// Assigned in ResourceLoad and null before that call.
	/// </summary>
	public static Font font;

	/// <summary>
	/// Creates and fills the shared arrays in the order they appear below, then sets Loaded.
	/// Unity's Resources.Load returns null when no asset matches a path, so a missing file leaves a
	/// null slot and the load goes on. Callers see the gap only when they use that slot.
	/// </summary>
	public static void ResourceLoad()
	{
		// Loads the font by its path under Resources. Font stays null if no asset matches.
		font = Resources.Load<Font> ("Common/mplus-1p-medium");

		// Sixteen grouped slots plus one fallback slot, matching the index arithmetic in
		// get_CardBack.
		CardBack_Image = new Sprite[17];
		// The order within each group of four decides which el value gets which file. Moving a
		// line here changes the card shown for that element in every rank.
		CardBack_Image [0] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg001b");
		CardBack_Image [1] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg001d");
		CardBack_Image [2] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg001c");
		CardBack_Image [3] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg001a");
		// Slots 4 to 7 are the group for rank 2, since (2 - 1) * 4 = 4.
		CardBack_Image [4] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg005");
		CardBack_Image [5] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg005d");
		CardBack_Image [6] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg005c");
		CardBack_Image [7] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg005a");
		// Slots 8 to 11 are the group for rank 3. The skill lookups also land here when the rank
		// is out of range.
		CardBack_Image [8] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg004b");
		CardBack_Image [9] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg004d");
		CardBack_Image [10] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg004c");
		CardBack_Image [11] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg004a");
		// Slots 12 to 15 are the group for rank 4.
		CardBack_Image [12] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg003b");
		CardBack_Image [13] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg003d");
		CardBack_Image [14] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg003c");
		CardBack_Image [15] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg003a");
		
		// Slot 16 is the one fallback for both lookups: rank 0 or above 4 on the character path,
		// and the none element on the skill path.
		CardBack_Image [16] = Resources.Load<Sprite> ("Infinity/image/cardback/framebg004i");
		
		// Same 17-slot layout as CardBack_Image, so the same index computed by a lookup is valid
		// in both arrays.
		CardBack_Frame = new Sprite[17];
		CardBack_Frame [0] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame001b");
		CardBack_Frame [1] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame001d");
		CardBack_Frame [2] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame001c");
		CardBack_Frame [3] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame001a");
		CardBack_Frame [4] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame003b");
		CardBack_Frame [5] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame003d");
		CardBack_Frame [6] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame003c");
		CardBack_Frame [7] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame003a");
		CardBack_Frame [8] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame002b");
		CardBack_Frame [9] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame002d");
		CardBack_Frame [10] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame002c");
		CardBack_Frame [11] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame002a");
		// Slots 12 to 15 reuse the Sprite references already loaded for slots 8 to 11 instead of
		// loading new files, so rank 4 and rank 3 frames share those objects. These lines depend
		// on slots 8 to 11 being set first. Moving them above would copy nulls.
		CardBack_Frame [12] = CardBack_Frame [8];
		CardBack_Frame [13] = CardBack_Frame [9];
		CardBack_Frame [14] = CardBack_Frame [10];
		CardBack_Frame [15] = CardBack_Frame [11];
		// Slot 16 is the frame fallback, loaded from a separate file.
		CardBack_Frame [16] = Resources.Load<Sprite> ("Infinity/image/cardframe/frame003i");
		
		// Twelve slots, each loaded in file-number order.
		RoomBack_Image = new Sprite[12];
		RoomBack_Image [0] = Resources.Load<Sprite> ("Infinity/image/back/back000");
		RoomBack_Image [1] = Resources.Load<Sprite> ("Infinity/image/back/back001");
		RoomBack_Image [2] = Resources.Load<Sprite> ("Infinity/image/back/back002");
		RoomBack_Image [3] = Resources.Load<Sprite> ("Infinity/image/back/back003");
		RoomBack_Image [4] = Resources.Load<Sprite> ("Infinity/image/back/back004");
		RoomBack_Image [5] = Resources.Load<Sprite> ("Infinity/image/back/back005");
		RoomBack_Image [6] = Resources.Load<Sprite> ("Infinity/image/back/back006");
		RoomBack_Image [7] = Resources.Load<Sprite> ("Infinity/image/back/back007");
		RoomBack_Image [8] = Resources.Load<Sprite> ("Infinity/image/back/back008");
		RoomBack_Image [9] = Resources.Load<Sprite> ("Infinity/image/back/back009");
		RoomBack_Image [10] = Resources.Load<Sprite> ("Infinity/image/back/back010");
		RoomBack_Image [11] = Resources.Load<Sprite> ("Infinity/image/back/back011");

		// A one-slot array, so callers can only use index 0.
		RoomBack_Front_Image = new Sprite[1];
		RoomBack_Front_Image [0] = Resources.Load<Sprite> ("Infinity/image/back_shadow/glass");

		// The element marks fill slots 0 to 3, and the none mark sits in slot 4.
		RoomElement_Image = new Sprite[5];
		RoomElement_Image [0] = Resources.Load<Sprite> ("Infinity/image/etc/mark_fire");
		RoomElement_Image [1] = Resources.Load<Sprite> ("Infinity/image/etc/mark_water");
		RoomElement_Image [2] = Resources.Load<Sprite> ("Infinity/image/etc/mark_wind");
		RoomElement_Image [3] = Resources.Load<Sprite> ("Infinity/image/etc/mark_ground");
		RoomElement_Image [4] = Resources.Load<Sprite> ("Infinity/image/etc/mark_none");



		// Effect
		
		Effect_Anim = new RuntimeAnimatorController[44];
		// Slot n loads the folder numbered n + 1 for slots 0 to 41. Slots 42 and 43 load ef044 and
		// ef045, so the index and the folder number do not follow the same offset at the end of
		// the table.
		Effect_Anim [0] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef001_zangeki/zangeki");
		Effect_Anim [1] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef002_dageki/dageki");
		Effect_Anim [2] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef003_daidageki/daidageki");
		Effect_Anim [3] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef004_tatakitsuke/tatakitsuke");
		Effect_Anim [4] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef005_yumiya01/yumiya");
		Effect_Anim [5] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef006_tsuki01/tsuki01");
		Effect_Anim [6] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef007_mahojin01/mahojin01");
		Effect_Anim [7] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef008_kaihuku01/kaihuku01");
		Effect_Anim [8] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef009_kaihuku02/kaihuku02");
		Effect_Anim [9] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef010_kirakira/kirakira");
		Effect_Anim [10] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef011_ongaku_all/ongaku_all");
		Effect_Anim [11] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef012_hanahubuki_all/hanahubuki_all");
		Effect_Anim [12] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef013_kiri_all/kiri_all");
		Effect_Anim [13] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef014_doku/doku");
		Effect_Anim [14] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef015_neneki/neneki");
		Effect_Anim [15] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef016_miryou/miryou");
		Effect_Anim [16] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef017_saimin/saimin");
		Effect_Anim [17] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef018_noroi/noroi");
		Effect_Anim [18] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef019_up_power/up_power");
		Effect_Anim [19] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef020_down_power/down_power");
		Effect_Anim [20] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef021_senko_all/senko_all");
		Effect_Anim [21] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef022_bakuhatsu/bakuhatsu");
		Effect_Anim [22] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef023_bakuhatsu_all/bakuhatsu_all");
		Effect_Anim [23] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef024_fire/fire");
		Effect_Anim [24] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef025_water/water");
		Effect_Anim [25] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef026_wind/wind");
		Effect_Anim [26] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef027_thunder/thunder");
		Effect_Anim [27] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef028_ground/ground");
		Effect_Anim [28] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef029_ice/ice");
		Effect_Anim [29] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef030_fire_all/fire_all");
		Effect_Anim [30] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef031_water_all/water_all");
		Effect_Anim [31] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef032_wind_all/wind_all");
		Effect_Anim [32] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef033_thunder_all/thunder_all");
		Effect_Anim [33] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef034_ground_all/ground_all");
		Effect_Anim [34] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef035_ice_all/ice_all");
		Effect_Anim [35] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef036_bakuhatsu_big/bakuhatsu_big");
		Effect_Anim [36] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef037_fire_big/fire_big");
		Effect_Anim [37] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef038_water_big/water_big");
		Effect_Anim [38] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef039_wind_big/wind_big");
		Effect_Anim [39] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef040_thunder_big/thunder_big");
		Effect_Anim [40] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef041_ground_big/ground_big");
		Effect_Anim [41] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef042_ice_big/ice_big");
		Effect_Anim [42] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef044_knife/knife");
		Effect_Anim [43] = Resources.Load<RuntimeAnimatorController>("Infinity/effect_anim/ef045_p_guard/p_guard");
		
		
		// Only allocated here. Every slot stays null until LoadSE(no, ef) loads it. Calling
		// ResourceLoad again creates a fresh array and drops any sounds loaded before.
		Effect_Sound = new AudioClip[44];



		// Same length as Effect_Anim, so each effect index has exactly one entry here.
		Effect_Time = new float[44];

		// Each value is a literal tied to the effect at the same index. If effects are added or
		// reordered in Effect_Anim, these entries must move with them to stay aligned.
		Effect_Time[0] = 0.417f;
		Effect_Time[1] = 0.75f;
		Effect_Time[2] = 0.417f;
		Effect_Time[3] = 0.583f;
		Effect_Time[4] = 0.75f;
		Effect_Time[5] = 0.583f;
		Effect_Time[6] = 1.167f;

		// Slots 7 to 19 continue the same index-aligned constants.
		Effect_Time[7] = 0.667f;
		Effect_Time[8] = 0.667f;
		Effect_Time[9] = 0.667f;
		Effect_Time[10] = 1.25f;
		Effect_Time[11] = 0.75f;
		Effect_Time[12] = 0.667f;
		Effect_Time[13] = 0.667f;
		Effect_Time[14] = 0.667f;
		Effect_Time[15] = 0.667f;
		Effect_Time[16] = 0.667f;
		Effect_Time[17] = 0.667f;
		Effect_Time[18] = 0.833f;
		Effect_Time[19] = 0.833f;

		// Slots 20 to 43 finish the table. Slot 43 is the last valid index.
		Effect_Time[20] = 0.583f;
		Effect_Time[21] = 0.667f;
		Effect_Time[22] = 0.75f;
		Effect_Time[23] = 0.667f;
		Effect_Time[24] = 0.667f;
		Effect_Time[25] = 0.667f;
		Effect_Time[26] = 0.667f;
		Effect_Time[27] = 0.667f;
		Effect_Time[28] = 0.667f;
		Effect_Time[29] = 0.667f;
		Effect_Time[30] = 0.75f;
		Effect_Time[31] = 0.667f;
		Effect_Time[32] = 0.417f;
		Effect_Time[33] = 0.667f;
		Effect_Time[34] = 0.667f;
		Effect_Time[35] = 0.583f;
		Effect_Time[36] = 0.667f;
		Effect_Time[37] = 0.667f;
		Effect_Time[38] = 0.667f;
		Effect_Time[39] = 0.667f;
		Effect_Time[40] = 0.667f;
		Effect_Time[41] = 0.667f;
		Effect_Time[42] = 0.417f;
		Effect_Time[43] = 0.833f;

		
		// Only allocated. LoadEnemyImage fills a slot on request, and a fresh ResourceLoad clears
		// every slot loaded so far.
		Enemy_Image = new Sprite[103];
		

		
		// Yorisiro
		Yorishiro_Image = new Sprite[25];
		// Loads all 25 files at once. Slot n takes the file whose four-digit number is n.
		Yorishiro_Image [0] = Resources.Load<Sprite>("Infinity/image/yorishiro/0000");
		Yorishiro_Image [1] = Resources.Load<Sprite>("Infinity/image/yorishiro/0001");
		Yorishiro_Image [2] = Resources.Load<Sprite>("Infinity/image/yorishiro/0002");
		Yorishiro_Image [3] = Resources.Load<Sprite>("Infinity/image/yorishiro/0003");
		Yorishiro_Image [4] = Resources.Load<Sprite>("Infinity/image/yorishiro/0004");
		Yorishiro_Image [5] = Resources.Load<Sprite>("Infinity/image/yorishiro/0005");
		Yorishiro_Image [6] = Resources.Load<Sprite>("Infinity/image/yorishiro/0006");
		Yorishiro_Image [7] = Resources.Load<Sprite>("Infinity/image/yorishiro/0007");
		Yorishiro_Image [8] = Resources.Load<Sprite>("Infinity/image/yorishiro/0008");
		Yorishiro_Image [9] = Resources.Load<Sprite>("Infinity/image/yorishiro/0009");
		Yorishiro_Image [10] = Resources.Load<Sprite>("Infinity/image/yorishiro/0010");
		Yorishiro_Image [11] = Resources.Load<Sprite>("Infinity/image/yorishiro/0011");
		Yorishiro_Image [12] = Resources.Load<Sprite>("Infinity/image/yorishiro/0012");
		Yorishiro_Image [13] = Resources.Load<Sprite>("Infinity/image/yorishiro/0013");
		Yorishiro_Image [14] = Resources.Load<Sprite>("Infinity/image/yorishiro/0014");
		Yorishiro_Image [15] = Resources.Load<Sprite>("Infinity/image/yorishiro/0015");
		Yorishiro_Image [16] = Resources.Load<Sprite>("Infinity/image/yorishiro/0016");
		Yorishiro_Image [17] = Resources.Load<Sprite>("Infinity/image/yorishiro/0017");
		Yorishiro_Image [18] = Resources.Load<Sprite>("Infinity/image/yorishiro/0018");
		Yorishiro_Image [19] = Resources.Load<Sprite>("Infinity/image/yorishiro/0019");
		Yorishiro_Image [20] = Resources.Load<Sprite>("Infinity/image/yorishiro/0020");
		Yorishiro_Image [21] = Resources.Load<Sprite>("Infinity/image/yorishiro/0021");
		Yorishiro_Image [22] = Resources.Load<Sprite>("Infinity/image/yorishiro/0022");
		Yorishiro_Image [23] = Resources.Load<Sprite>("Infinity/image/yorishiro/0023");
		Yorishiro_Image [24] = Resources.Load<Sprite>("Infinity/image/yorishiro/0024");
		
		// Only allocated. LoadYorishiroBig fills slots later, so these stay null until they are
		// requested.
		Yorishiro_BIG_Image = new Sprite[25];
		
		
		Yorishiro_info_Image = new Sprite[25];
		// Loads all 25 at once with three-digit file numbers, which match the slot index.
		Yorishiro_info_Image [0] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/000");
		Yorishiro_info_Image [1] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/001");
		Yorishiro_info_Image [2] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/002");
		Yorishiro_info_Image [3] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/003");
		Yorishiro_info_Image [4] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/004");
		Yorishiro_info_Image [5] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/005");
		Yorishiro_info_Image [6] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/006");
		Yorishiro_info_Image [7] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/007");
		Yorishiro_info_Image [8] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/008");
		Yorishiro_info_Image [9] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/009");
		Yorishiro_info_Image [10] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/010");
		Yorishiro_info_Image [11] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/011");
		Yorishiro_info_Image [12] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/012");
		Yorishiro_info_Image [13] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/013");
		Yorishiro_info_Image [14] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/014");
		Yorishiro_info_Image [15] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/015");
		Yorishiro_info_Image [16] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/016");
		Yorishiro_info_Image [17] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/017");
		Yorishiro_info_Image [18] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/018");
		Yorishiro_info_Image [19] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/019");
		Yorishiro_info_Image [20] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/020");
		Yorishiro_info_Image [21] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/021");
		Yorishiro_info_Image [22] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/022");
		Yorishiro_info_Image [23] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/023");
		Yorishiro_info_Image [24] = Resources.Load<Sprite>("Infinity/image/yorisiro_info/024");

		// state_err
		
		StateErr_Image = new Sprite[7];
		// Each call is passed the sheet path and the name of one sprite in it. The assignments are
		// not in index order, but every slot from 0 to 6 gets exactly one sprite, so the final
		// contents depend only on each line's index.
		StateErr_Image[2] = Loader.SpriteLoad ("Infinity/image/etc/pipo-emotionset", "pipo-emotionset_21");
		StateErr_Image[3] = Loader.SpriteLoad ("Infinity/image/etc/pipo-emotionset", "pipo-emotionset_51");
		StateErr_Image[1] = Loader.SpriteLoad ("Infinity/image/etc/pipo-emotionset", "pipo-emotionset_48");
		StateErr_Image[0] = Loader.SpriteLoad ("Infinity/image/etc/pipo-emotionset", "pipo-emotionset_36");
		StateErr_Image[4] = Loader.SpriteLoad ("Infinity/image/etc/pipo-emotionset", "pipo-emotionset_111");
		StateErr_Image[5] = Loader.SpriteLoad ("Infinity/image/etc/pipo-emotionset", "pipo-emotionset_180");
		StateErr_Image[6] = Loader.SpriteLoad ("Infinity/image/etc/pipo-emotionset", "pipo-emotionset_184");
		
		
		// Box
		
		BOX_Image = new Sprite[8];
		// Each even slot loads a file and the next odd slot copies that reference. The copy must
		// come after the load, or the odd slot would get null.
		BOX_Image[0] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_bronze");
		BOX_Image[1] = BOX_Image[0];
		BOX_Image[2] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_silver");
		BOX_Image[3] = BOX_Image[2];
		BOX_Image[4] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_gold");
		BOX_Image[5] = BOX_Image[4];
		BOX_Image[6] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_balck");
		BOX_Image[7] = BOX_Image[6];
		
		BOX_S_Image = new Sprite[8];
		// The same pairing as BOX_Image, using files with the _s suffix.
		BOX_S_Image[0] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_bronze_s");
		BOX_S_Image[1] = BOX_S_Image[0];
		BOX_S_Image[2] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_silver_s");
		BOX_S_Image[3] = BOX_S_Image[2];
		BOX_S_Image[4] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_gold_s");
		BOX_S_Image[5] = BOX_S_Image[4];
		BOX_S_Image[6] = Resources.Load<Sprite> ("Infinity/image/etc/box/box_balck_s");
		BOX_S_Image[7] = BOX_S_Image[6];
		
		Stamp_Image = new Sprite[4];
		// Four stamp sprites at slots 0 to 3.
		Stamp_Image[0] = Resources.Load<Sprite> ("Infinity/image/etc/stamp/stamp_normal");
		Stamp_Image[1] = Resources.Load<Sprite> ("Infinity/image/etc/stamp/stamp_rare");
		Stamp_Image[2] = Resources.Load<Sprite> ("Infinity/image/etc/stamp/stamp_high");
		Stamp_Image[3] = Resources.Load<Sprite> ("Infinity/image/etc/stamp/stamp_super");

		// SE is declared further down in the class. A static field's place in the class does not
		// matter for an assignment inside a method. The array starts with null slots that
		// LoadSE(int) fills.
		SE = new AudioClip[14];
		
		Help_Image = new Sprite[13];
		// Slots 0 to 7 come first and slots 8 to 12 follow, 13 entries in all. Callers read them
		// by fixed index.
		Help_Image[0] = Resources.Load<Sprite> ("Infinity/image/help/tansaku_help");
		Help_Image[1] = Resources.Load<Sprite> ("Infinity/image/help/attack_help");
		Help_Image[2] = Resources.Load<Sprite> ("Infinity/image/help/escape_help");
		Help_Image[3] = Resources.Load<Sprite> ("Infinity/image/help/state_err_help");
		Help_Image[4] = Resources.Load<Sprite> ("Infinity/image/help/paramchange_help");
		Help_Image[5] = Resources.Load<Sprite> ("Infinity/image/help/box_help");
		Help_Image[6] = Resources.Load<Sprite> ("Infinity/image/help/boss_help");
		Help_Image[7] = Resources.Load<Sprite> ("Infinity/image/help/safe_help");
		
		Help_Image[8] = Resources.Load<Sprite> ("Infinity/image/help/status_help");
		Help_Image[9] = Resources.Load<Sprite> ("Infinity/image/help/kyoka_help");
		Help_Image[10] = Resources.Load<Sprite> ("Infinity/image/help/skill_help");
		Help_Image[11] = Resources.Load<Sprite> ("Infinity/image/help/training_help");
		Help_Image[12] = Resources.Load<Sprite> ("Infinity/image/help/etc_help");

		
		Event_Image_Face = new Sprite[5];
		// Slot n loads file n_0n, for n from 0 to 4.
		Event_Image_Face[0] = Resources.Load<Sprite>("Infinity/image/charactor/n_00");
		Event_Image_Face[1] = Resources.Load<Sprite>("Infinity/image/charactor/n_01");
		Event_Image_Face[2] = Resources.Load<Sprite>("Infinity/image/charactor/n_02");
		Event_Image_Face[3] = Resources.Load<Sprite>("Infinity/image/charactor/n_03");
		Event_Image_Face[4] = Resources.Load<Sprite>("Infinity/image/charactor/n_04");
		
		// bgm

		BGM = new AudioClip[8];
		
		// Eight clips are loaded at once. Slot 4 is assigned before slot 3, but each index still
		// gets exactly one clip, so the order of these lines has no effect on the result.
		BGM[0] = Resources.Load<AudioClip>("Infinity/bgm/d");
		BGM[1] = Resources.Load<AudioClip>("Infinity/bgm/homura");
		BGM[2] = Resources.Load<AudioClip>("Infinity/bgm/mnoy2");
		BGM[4] = Resources.Load<AudioClip>("Infinity/bgm/feelings");
		BGM[3] = Resources.Load<AudioClip>("Infinity/bgm/oukasiro");
		BGM[5] = Resources.Load<AudioClip>("Infinity/bgm/threedays");
		
		BGM[6] = Resources.Load<AudioClip>("Infinity/bgm/life_mix");
		BGM[7] = Resources.Load<AudioClip>("Infinity/bgm/kouya");
		
		
		// Set only after every array above has been created and filled. Code that checks Loaded
		// can then rely on the arrays existing. This does not mean the lazily filled slots have
		// been loaded.
		Loaded = true;
	}
	
	/// <summary>
	/// Created with 8 slots and filled at once by ResourceLoad. It stays null until ResourceLoad
	/// runs.
	/// </summary>
	public static AudioClip[] BGM;
	/// <summary>
	/// Created with 14 slots by ResourceLoad. The slots are filled one at a time by LoadSE(int).
	/// </summary>
	public static AudioClip[] SE;
	
	/// <summary>
	/// Fills one slot of Effect_Sound. Passing the bool picks this overload instead of LoadSE(int),
	/// which fills SE. Effect_Sound must already exist, so ResourceLoad has to run first or the
	/// assignment throws NullReferenceException.
	/// </summary>
	public static void LoadSE (int no, bool ef) {
		// There is no default case. A no outside 0 to 43 changes nothing and throws nothing. A no
		// inside the range reloads and overwrites its slot on every call.
		switch (no) {
		case 0:
			// File numbers here run one ahead of the slot index, matching the Effect_Anim folders
			// for the same effect.
			Effect_Sound [0] = Resources.Load<AudioClip> ("Infinity/effect_sound/001_zangeki");
			break;
		case 1:
			Effect_Sound [1] = Resources.Load<AudioClip> ("Infinity/effect_sound/002_dageki");
			break;
		case 2:
			Effect_Sound [2] = Resources.Load<AudioClip> ("Infinity/effect_sound/003_daidageki");
			break;
		case 3:
			Effect_Sound[3] = Resources.Load<AudioClip> ("Infinity/effect_sound/004_tatakitsuke");
			break;
		case 4:
			Effect_Sound [4] = Resources.Load<AudioClip> ("Infinity/effect_sound/005_yumiya");
			break;
		case 5:
			Effect_Sound [5] = Resources.Load<AudioClip> ("Infinity/effect_sound/006_tsuki");
			break;
		case 6:
			Effect_Sound [6] = Resources.Load<AudioClip> ("Infinity/effect_sound/007_mahojin");
			break;
		case 7:
			Effect_Sound [7] = Resources.Load<AudioClip> ("Infinity/effect_sound/008_kaihuku01");
			break;
		case 8:
			Effect_Sound [8] = Resources.Load<AudioClip> ("Infinity/effect_sound/009_kaihuku02");
			break;
		case 9:
			Effect_Sound [9] = Resources.Load<AudioClip> ("Infinity/effect_sound/010_kirakira");
			break;
		case 10:
			Effect_Sound [10] = Resources.Load<AudioClip> ("Infinity/effect_sound/011_ongaku_all");
			break;
		case 11:
			Effect_Sound [11] = Resources.Load<AudioClip> ("Infinity/effect_sound/012_hanahubuki_all");
			break;
		case 12:
			Effect_Sound [12] = Resources.Load<AudioClip> ("Infinity/effect_sound/013_kiri_all");
			break;
		case 13:
			Effect_Sound [13] = Resources.Load<AudioClip> ("Infinity/effect_sound/014_doku");
			break;
		case 14:
			Effect_Sound [14] = Resources.Load<AudioClip> ("Infinity/effect_sound/015_neneki");
			break;
		case 15:
			Effect_Sound [15] = Resources.Load<AudioClip> ("Infinity/effect_sound/016_miryou");
			break;
		case 16:
			Effect_Sound [16] = Resources.Load<AudioClip> ("Infinity/effect_sound/017_saimin");
			break;
		case 17:
			Effect_Sound [17] = Resources.Load<AudioClip> ("Infinity/effect_sound/018_noroi");
			break;
		case 18:
			Effect_Sound [18] = Resources.Load<AudioClip> ("Infinity/effect_sound/019_up_power");
			break;
		case 19:
			Effect_Sound [19] = Resources.Load<AudioClip> ("Infinity/effect_sound/020_down_power");
			break;
		case 20:
			Effect_Sound [20] = Resources.Load<AudioClip> ("Infinity/effect_sound/021_senko_all");
			break;
		case 21:
			Effect_Sound [21] = Resources.Load<AudioClip> ("Infinity/effect_sound/022_bakuhatsu");
			break;
		case 22:
			Effect_Sound [22] = Resources.Load<AudioClip> ("Infinity/effect_sound/023_bakuhatsu_all");
			break;
		case 23:
			Effect_Sound [23] = Resources.Load<AudioClip> ("Infinity/effect_sound/024_fire");
			break;
		case 24:
			Effect_Sound [24] = Resources.Load<AudioClip> ("Infinity/effect_sound/025_water");
			break;
		case 25:
			Effect_Sound [25] = Resources.Load<AudioClip> ("Infinity/effect_sound/026_wind");
			break;
		case 26:
			Effect_Sound [26] = Resources.Load<AudioClip> ("Infinity/effect_sound/027_thunder");
			break;
		case 27:
			Effect_Sound [27] = Resources.Load<AudioClip> ("Infinity/effect_sound/028_ground");
			break;
		case 28:
			Effect_Sound [28] = Resources.Load<AudioClip> ("Infinity/effect_sound/029_ice");
			break;
		case 29:
			Effect_Sound [29] = Resources.Load<AudioClip> ("Infinity/effect_sound/030_fire_all");
			break;
		case 30:
			Effect_Sound [30] = Resources.Load<AudioClip> ("Infinity/effect_sound/031_water_all");
			break;
		case 31:
			Effect_Sound [31] = Resources.Load<AudioClip> ("Infinity/effect_sound/032_wind_all");
			break;
		case 32:
			Effect_Sound [32] = Resources.Load<AudioClip> ("Infinity/effect_sound/033_thunder_all");
			break;
		case 33:
			Effect_Sound [33] = Resources.Load<AudioClip> ("Infinity/effect_sound/034_ground_all");
			break;
		case 34:
			Effect_Sound [34] = Resources.Load<AudioClip> ("Infinity/effect_sound/035_ice_all");
			break;
		case 35:
			Effect_Sound [35] = Resources.Load<AudioClip> ("Infinity/effect_sound/036_bakuhatsu_big");
			break;
		case 36:
			Effect_Sound [36] = Resources.Load<AudioClip> ("Infinity/effect_sound/037_fire_big");
			break;
		case 37:
			Effect_Sound [37] = Resources.Load<AudioClip> ("Infinity/effect_sound/038_water_big");
			break;
		case 38:
			Effect_Sound [38] = Resources.Load<AudioClip> ("Infinity/effect_sound/039_wind_big");
			break;
		case 39:
			Effect_Sound [39] = Resources.Load<AudioClip> ("Infinity/effect_sound/040_thunder_big");
			break;
		case 40:
			Effect_Sound [40] = Resources.Load<AudioClip> ("Infinity/effect_sound/041_ground_big");
			break;
		case 41:
			Effect_Sound [41] = Resources.Load<AudioClip> ("Infinity/effect_sound/042_ice_big");
			break;
		case 42:
			Effect_Sound [42] = Resources.Load<AudioClip> ("Infinity/effect_sound/001_zangeki");
			break;
		case 43:
			// Slot 43 loads the 045 file, in line with the Effect_Anim folder used at index 43.
			Effect_Sound [43] = Resources.Load<AudioClip> ("Infinity/effect_sound/045_p_guard");
			break;
		}
	}
	
	/// <summary>
	/// Fills one slot of SE. SE must already have been created by ResourceLoad. A no outside 0 to
	/// 13 has no case, so the call returns without change.
	/// </summary>
	public static void LoadSE (int no) {
		switch (no) {
		case 0:
			// Most of the SE slots load from the se folder.
			SE [0] = Resources.Load<AudioClip> ("Infinity/se/pi04");
			break;
		case 1:
			SE [1] = Resources.Load<AudioClip> ("Infinity/se/sha00");
			break;
		case 2:
			SE [2] = Resources.Load<AudioClip> ("Infinity/se/up");
			break;
		case 3:
			SE [3] = Resources.Load<AudioClip> ("Infinity/se/down");
			break;
		case 4:
			SE [4] = Resources.Load<AudioClip> ("Infinity/se/gacha");
			break;
		case 5:
			SE [5] = Resources.Load<AudioClip> ("Infinity/se/open");
			break;
		case 6:
			SE [6] = Resources.Load<AudioClip> ("Infinity/se/openfaild");
			break;
		case 7:
			SE [7] = Resources.Load<AudioClip> ("Infinity/se/cachi");
			break;
		case 8:
			SE [8] = Resources.Load<AudioClip> ("Infinity/se/kaihi");
			break;
		case 9:
			SE [9] = Resources.Load<AudioClip> ("Infinity/se/footstep");
			break;
		case 10:
			SE [10] = Resources.Load<AudioClip> ("Infinity/se/sha05");
			break;
		case 11:
			SE [11] = Resources.Load<AudioClip> ("Infinity/se/shakin");
			break;
		case 12:
			SE [12] = Resources.Load<AudioClip> ("Infinity/se/chari");
			break;
		case 13:
			// Slot 13 loads from the effect_sound folder, the same file that LoadSE(9, ef) puts in
			// Effect_Sound[9]. Each array keeps its own reference to that clip.
			SE [13] = Resources.Load<AudioClip> ("Infinity/effect_sound/010_kirakira");
			break;
		}
	}
	
	/// <summary>
	/// Loads one large sprite into slot no of Yorishiro_BIG_Image. It needs ResourceLoad to have
	/// created the array first. A no outside 0 to 24 has no case and changes nothing.
	/// </summary>
	public static void LoadYorishiroBig (int no) {
		switch (no) {
		case 0:
			// Each case writes to index no, and the file number equals no. For example, no 7 loads
			// BIG_0007 into slot 7. A repeat call loads the slot again and overwrites it.
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0000");
			break;
		case 1:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0001");
			break;
		case 2:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0002");
			break;
		case 3:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0003");
			break;
		case 4:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0004");
			break;
		case 5:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0005");
			break;
		case 6:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0006");
			break;
		case 7:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0007");
			break;
		case 8:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0008");
			break;
		case 9:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0009");
			break;
		case 10:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0010");
			break;
		case 11:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0011");
			break;
		case 12:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0012");
			break;
		case 13:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0013");
			break;
		case 14:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0014");
			break;
		case 15:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0015");
			break;
		case 16:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0016");
			break;
		case 17:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0017");
			break;
		case 18:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0018");
			break;
		case 19:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0019");
			break;
		case 20:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0020");
			break;
		case 21:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0021");
			break;
		case 22:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0022");
			break;
		case 23:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0023");
			break;
		case 24:
			Yorishiro_BIG_Image [no] = Resources.Load<Sprite> ("Infinity/image/yorisiro_big/BIG_0024");
			break;
		}
	}
	
	/// <summary>
	/// Loads one enemy sprite into slot no of Enemy_Image and leaves every other slot as it is. It
	/// needs ResourceLoad to have created the array first. A no outside 0 to 102 matches no case
	/// and does nothing.
	/// </summary>
	public static void LoadEnemyImage (int no) {
		switch (no) {
		case 0:
			// The file number is no + 1, zero-padded to three digits. For example, no 0 loads
			// enemy001 and no 102 loads enemy103.
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy001");
			break;
		case 1:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy002");
			break;
		case 2:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy003");
			break;
		case 3:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy004");
			break;
		case 4:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy005");
			break;
		case 5:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy006");
			break;
		case 6:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy007");
			break;
		case 7:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy008");
			break;
		case 8:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy009");
			break;
		case 9:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy010");
			break;
		case 10:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy011");
			break;
		case 11:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy012");
			break;
		case 12:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy013");
			break;
		case 13:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy014");
			break;
		case 14:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy015");
			break;
		case 15:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy016");
			break;
		case 16:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy017");
			break;
		case 17:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy018");
			break;
		case 18:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy019");
			break;
		case 19:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy020");
			break;
		case 20:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy021");
			break;
		case 21:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy022");
			break;
		case 22:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy023");
			break;
		case 23:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy024");
			break;
		case 24:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy025");
			break;
		case 25:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy026");
			break;
		case 26:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy027");
			break;
		case 27:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy028");
			break;
		case 28:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy029");
			break;
		case 29:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy030");
			break;
		case 30:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy031");
			break;
		case 31:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy032");
			break;
		case 32:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy033");
			break;
		case 33:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy034");
			break;
		case 34:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy035");
			break;
		case 35:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy036");
			break;
		case 36:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy037");
			break;
		case 37:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy038");
			break;
		case 38:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy039");
			break;
		case 39:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy040");
			break;
		case 40:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy041");
			break;
		case 41:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy042");
			break;
		case 42:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy043");
			break;
		case 43:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy044");
			break;
		case 44:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy045");
			break;
		case 45:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy046");
			break;
		case 46:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy047");
			break;
		case 47:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy048");
			break;
		case 48:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy049");
			break;
		case 49:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy050");
			break;
		case 50:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy051");
			break;
		case 51:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy052");
			break;
		case 52:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy053");
			break;
		case 53:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy054");
			break;
		case 54:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy055");
			break;
		case 55:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy056");
			break;
		case 56:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy057");
			break;
		case 57:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy058");
			break;
		case 58:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy059");
			break;
		case 59:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy060");
			break;
		case 60:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy061");
			break;
		case 61:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy062");
			break;
		case 62:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy063");
			break;
		case 63:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy064");
			break;
		case 64:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy065");
			break;
		case 65:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy066");
			break;
		case 66:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy067");
			break;
		case 67:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy068");
			break;
		case 68:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy069");
			break;
		case 69:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy070");
			break;
		case 70:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy071");
			break;
		case 71:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy072");
			break;
		case 72:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy073");
			break;
		case 73:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy074");
			break;
		case 74:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy075");
			break;
		case 75:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy076");
			break;
		case 76:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy077");
			break;
		case 77:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy078");
			break;
		case 78:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy079");
			break;
		case 79:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy080");
			break;
		case 80:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy081");
			break;
		case 81:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy082");
			break;
		case 82:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy083");
			break;
		case 83:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy084");
			break;
		case 84:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy085");
			break;
		case 85:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy086");
			break;
		case 86:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy087");
			break;
		case 87:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy088");
			break;
		case 88:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy089");
			break;
		case 89:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy090");
			break;
		case 90:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy091");
			break;
		case 91:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy092");
			break;
		case 92:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy093");
			break;
		case 93:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy094");
			break;
		case 94:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy095");
			break;
		case 95:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy096");
			break;
		case 96:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy097");
			break;
		case 97:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy098");
			break;
		case 98:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy099");
			break;
		case 99:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy100");
			break;
		case 100:
			// Slots 100 to 102 use the same offset. No 100 loads enemy101, and no 102, the last
			// slot, loads enemy103.
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy101");
			break;
		case 101:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy102");
			break;
		case 102:
			Enemy_Image [no] = Resources.Load<Sprite> ("Infinity/image/enemy/enemy103");
			break;
		}
	}
}
