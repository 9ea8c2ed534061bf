/*
 * Maps small integer indices to fixed Japanese display strings for a Unity game: monster, class,
 * ability, skill and element names, their descriptions, battle and stat-change messages, trap and
 * event dialogue, labels and button captions. Each getter is a separate switch that returns either
 * a literal or a concatenation. Any index without a case, negatives included, falls back to
 * string.Empty. Message builders insert caller-supplied strings into fixed templates and pass
 * numeric arguments through numeric_changer, which rewrites ASCII digits and '.' as full-width
 * characters. There is no instance state, so calls can come in any order.
 */
using UnityEngine;

/// <summary>
/// Has no fields. Every getter reads only its arguments, so one instance can serve all lookups, and
/// a result depends only on the index and the strings passed in.
/// </summary>
public class japanese_textdata {
  /// <summary>
  /// The constructor is empty because there is nothing to set up.
  /// </summary>
  public japanese_textdata() {
  }

  /// <summary>
  /// Returns the monster name for index 0–102. The early entries come in groups of three variants
  /// of one creature, such as 0–2 and 3–5. An index above 102 or below 0 matches no case and yields
  /// string.Empty, so a caller that displays the result directly shows blank text rather than
  /// raising an exception.
  /// </summary>
  public string get_mob_name(int no) {
    switch (no) {
      // In this table the trailing "00-NN" tag on each case has NN equal to the case number, from
      // 00 through 102.
      case 0: return ("ねずみ");//00-00
      case 1: return ("どぶねずみ");//00-01
      case 2: return ("病気のねずみ");//00-02
      case 3: return ("ひよこ");//00-03
      case 4: return ("赤ひよこ");//00-04
      case 5: return ("黒ひよこ");//00-05
      case 6: return ("にわとり");//00-06
      case 7: return ("赤にわとり");//00-07
      case 8: return ("黒にわとり");//00-08
      case 9: return ("ひつじ");//00-09
      case 10: return ("ピンクのひつじ");//00-10
      case 11: return ("黒いひつじ");//00-11
      case 12: return ("くま");//00-12
      case 13: return ("ぶらくま");//00-13
      case 14: return ("しろくま");//00-14
      case 15: return ("コウモリ");//00-15
      case 16: return ("吸血コウモリ");//00-16
      case 17: return ("黄金バット");//00-17
      case 18: return ("狼");//00-18
      case 19: return ("銀狼");//00-19
      case 20: return ("炎狼");//00-20
      case 21: return ("蛇");//00-21
      case 22: return ("グランドスネーク");//00-22
      case 23: return ("毒蛇");//00-23

      case 24: return ("ビートル");//00-24
      case 25: return ("ヘビービートル");//00-25
      case 26: return ("ムシキング");//00-26
      case 27: return ("ワーム");//00-27
      case 28: return ("グリーンワーム");//00-28
      case 29: return ("シルバーワーム");//00-29
      case 30: return ("トレント");//00-30
      case 31: return ("桜のトレント");//00-31
      case 32: return ("老いたトレント");//00-32
      case 33: return ("マンイーター");//00-33
      case 34: return ("淀んだ人喰い草");//00-34
      case 35: return ("輝く人喰い草");//00-35
      case 36: return ("おばけキノコ");//00-36
      case 37: return ("ゴールドマッシュ");//00-37
      case 38: return ("ポイズンマッシュ");//00-38

      case 39: return ("スライム");//00-39
      case 40: return ("ピンクスライム");//00-40
      case 41: return ("シルバースライム");//00-41
      case 42: return ("ゴースト");//00-42
      case 43: return ("ハイゴースト");//00-43
      case 44: return ("汚れたゴースト");//00-44
      case 45: return ("ゾンビ");//00-45
      case 46: return ("毒ゾンビ");//00-46
      case 47: return ("怒りのゾンビ");//00-47
      case 48: return ("ウィスプ");//00-48
      case 49: return ("コールドウィスプ");//00-49
      case 50: return ("ダークウィスプ");//00-50
      case 51: return ("ゴブリン");//00-51
      case 52: return ("レッドゴブリン");//00-52
      case 53: return ("ブルーゴブリン");//00-53
      case 54: return ("コボルト");//00-54
      case 55: return ("ファイアコボルト");//00-55
      case 56: return ("シルバーコボルト");//00-56

      case 57: return ("ミミック");//00-57
      case 58: return ("シルバーミミック");//00-58
      case 59: return ("スーパーミミック");//00-59
      case 60: return ("ゴーレム");//00-60
      case 61: return ("アイスゴーレム");//00-61
      case 62: return ("ファイアゴーレム");//00-62
      case 63: return ("オーク");//00-63
      case 64: return ("レッドオーク");//00-64
      case 65: return ("ブラックオーク");//00-65
      case 66: return ("リザードマン");//00-66
      case 67: return ("ゴールドリザード");//00-67
      case 68: return ("ブラックリザード");//00-68
      case 69: return ("怪しい影");//00-69
      case 70: return ("白い影");//00-70
      case 71: return ("赤い影");//00-71
      case 72: return ("兵士");//00-72
      case 73: return ("ベテラン兵士");//00-73
      case 74: return ("凄腕兵士");//00-74
      case 75: return ("オーガ");//00-75
      case 76: return ("ブルーオーガ");//00-76
      case 77: return ("ブラックオーガ");//00-77
      case 78: return ("サイクロプス");//00-78
      case 79: return ("毒サイクロプス");//00-79
      case 80: return ("銀サイクロプス");//00-80



      case 81: return ("ドラゴン");//00-81

      case 82: return ("レッドドラゴン");//00-82
      case 83: return ("ブラックドラゴン");//00-83
      case 84: return ("グリフォン");//00-84
      case 85: return ("レッドグリフォン");//00-85
      case 86: return ("闇のグリフォン");//00-86
      case 87: return ("ケルベロス");//00-87
      case 88: return ("闇のケルベロス");//00-88
      case 89: return ("金のケルベロス");//00-89
      case 90: return ("デビル");//00-90
      case 91: return ("レッドデビル");//00-91
      case 92: return ("シルバーデビル");//00-92
      case 93: return ("死霊使い");//00-93

      case 94: return ("上級死霊使い");//00-94
      case 95: return ("デスマスター");//00-95
      case 96: return ("デスナイト");//00-96
      case 97: return ("怒りのデスナイト");//00-97

      case 98: return ("地獄の騎士");//00-98
      case 99: return ("闇の王子");//00-99
      case 100: return ("死霊の王");//00-100

      case 101: return ("ダークマター");//00-101
      // 102 is the highest case; 103 and above fall through to the empty-string return.
      case 102: return ("魔王");//00-102

    }
    // Reached only when no case matched. It returns an empty string rather than null, so callers
    // can concatenate or measure the result without a null test.
    return (string.Empty);
  }

  /// <summary>
  /// Returns the class name for index 0–24. Indices 0–19 form five groups of four, separated by
  /// blank lines; 20 stands alone, and 21–22 and 23–24 are pairs. An out-of-range index gives
  /// string.Empty.
  /// </summary>
  public string get_chara_name(int no) {
    switch (no) {
      case 0: return ("剣士");
      case 1: return ("ナイト");
      case 2: return ("パラディン");
      case 3: return ("ロード");

      case 4: return ("メイジ");
      case 5: return ("ソーサラー");
      case 6: return ("ウィッチ");
      case 7: return ("賢者");
        
      case 8: return ("アコライト");
      case 9: return ("プリースト");
      case 10: return ("ハイプリースト");
      case 11: return ("巫女");

      case 12: return ("ローグ");
      case 13: return ("シーフ");
      case 14: return ("アサシン");
      case 15: return ("忍者");

      case 16: return ("商人");
      case 17: return ("道化師");
      case 18: return ("吟遊詩人");
      case 19: return ("踊り子");

      // A lone entry between the groups of four and the trailing pairs. Every case number is
      // written out explicitly, so adding or removing an entry never renumbers its neighbours.
      case 20: return ("管理人");

      case 21: return ("アーチャー");
      case 22: return ("スナイパー");

      case 23: return ("格闘家");
      case 24: return ("モンク");
    }
    // Indices outside 0–24 end here with an empty string.
    return (string.Empty);
  }

  /// <summary>
  /// Returns the ability name for index 0–49. get_abirity_info also spans 0–49, and its text at the
  /// same index describes the named effect. For example, 7 here names HP absorption, and 7 there
  /// describes recovering 3% of physical damage.
  /// </summary>
  public string get_ability_name(int no) {
    switch (no) {
      case 0: return ("クリティカル");
      case 1: return ("属性クリティカル");
      case 2: return ("属性ガード");
      case 3: return ("物理ガード");
      case 4: return ("完全ガード");
      case 5: return ("致命ガード");
      case 6: return ("目覚めの歌");
      case 7: return ("HP吸収");
      case 8: return ("威圧感");
      case 9: return ("魂吸収");
      case 10: return ("連続攻撃");
      case 11: return ("しぶとい");
      case 12: return ("HP自動回復");
      case 13: return ("追撃");
      // 14–17 are four elemental-attack abilities in the order fire, water, wind, earth, the same
      // order as get_element_name 4–7 and the base spell triples in get_skill_name.
      case 14: return ("火属性攻撃");
      case 15: return ("水属性攻撃");
      case 16: return ("風属性攻撃");
      case 17: return ("土属性攻撃");
      // 18–23 inflict statuses. Per get_abirity_info, 18 can cause any of several statuses, while
      // 19–23 each cause one specific status.
      case 18: return ("病気");
      case 19: return ("毒攻撃");
      case 20: return ("呪い攻撃");
      case 21: return ("魅了攻撃");
      case 22: return ("麻痺攻撃");
      case 23: return ("睡眠攻撃");
      case 24: return ("癒しの歌");
      case 25: return ("優しさの欠片");
      case 26: return ("逃走");
      case 27: return ("開錠");
      case 28: return ("物欲");
      case 29: return ("武器カスタム");

      // From 30 onward the matching descriptions are more specific. For example, 33 changes the
      // unit's own element to the room's, and 42 copies everything from the attacked target except
      // HP and skill counts.
      case 30: return ("神降ろし");
      case 31: return ("暗殺");
      case 32: return ("精霊の気まぐれ");
      case 33: return ("属性解析");
      case 34: return ("ものまね");
      case 35: return ("鷹の目");
      case 36: return ("桜の舞");
      case 37: return ("覚醒");
      case 38: return ("消費キャンセル");
      case 39: return ("シンクロ");
      case 40: return ("トラップ解除");
      case 41: return ("浄化");
      case 42: return ("チェック機能");
      case 43: return ("リベンジャー");
      case 44: return ("カースメーカー");
      case 45: return ("ポイズンメーカー");
      case 46: return ("暴走");
      case 47: return ("指向性感染");

      case 48: return ("キメ顔");
      case 49: return ("ヒールオール");
    }
    // Any index above 49 or below 0 yields string.Empty.
    return (string.Empty);
  }

  /// <summary>
  /// Returns the skill name for index 0–78. Names are not unique: 43–46 and 48 all return the same
  /// generic attack word. Code that must tell skills apart therefore has to keep the index, not
  /// compare names. get_skill_info holds the description for each index.
  /// </summary>
  public string get_skill_name(int no) {
    switch (no) {
      // 0–2 are the physical weapon skills. get_skill_info describes them as slash, blunt and
      // pierce single-target attacks, the same three damage kinds as get_element_name 1–3.
      case 0: return ("ソード");
      case 1: return ("ナックル");
      case 2: return ("スピア");

      // In 3–14 each element has a triple: the base spell, a stronger single-target version, then
      // a version that hits every enemy. For index k, (k - 3) / 3 picks the element (0 fire, 1
      // water, 2 wind, 3 earth) and (k - 3) % 3 picks the tier. For example, 10 gives 7/3 = 2 and
      // 7%3 = 1: the stronger wind spell.
      case 3: return ("ファイア");
      case 4: return ("ビッグファイア");
      case 5: return ("ファイアオール");

      case 6: return ("ウォーター");
      case 7: return ("ビッグウォーター");
      case 8: return ("ウォーターオール");

      case 9: return ("ウィンド");
      case 10: return ("ビッグウィンド");
      case 11: return ("ウィンドオール");

      case 12: return ("グランド");
      case 13: return ("ビッググランド");
      case 14: return ("グランドオール");

      // 属性強化
      case 15: return ("サンダー");
      // 15–23 repeat the triple pattern for the enhanced elements. get_skill_info ties 15–17 to
      // wind, 18–20 to water and 21–23 to fire, which is the reverse of the base order.
      case 16: return ("ビッグサンダー");
      case 17: return ("サンダーオール");

      case 18: return ("アイス");
      case 19: return ("ビッグアイス");
      case 20: return ("アイスオール");

      case 21: return ("バースト");
      case 22: return ("ビッグバースト");
      case 23: return ("バーストオール");

      // 24 is a single party-wide status cure. Per get_skill_info, 25–29 each inflict one status
      // on a single enemy.
      case 24: return ("ステータスヒール");

      case 25: return ("ポイズン");
      case 26: return ("スリープ");
      case 27: return ("チャーム");
      case 28: return ("パライズ");
      case 29: return ("呪い");

      case 30: return ("アタックダウン");
      case 31: return ("スキルコピー");
      case 32: return ("ソウルブレイカー");

      case 33: return ("メンタルダウン");

      case 34: return ("アタックアップ");
      case 35: return ("スーパーノヴァ");

      case 36: return ("クレイジーダイス");

      case 37: return ("メンタルアップ");
      case 38: return ("スピードダウン");
      case 39: return ("スピードアップ");
      
      case 40: return ("弓");
      case 41: return ("メイス");
      case 42: return ("正拳突き");

      // NPC
      case 43: return ("攻撃");
      // 43–46 return identical text. Only the index tells them apart, along with get_skill_info at
      // the same index, which gives slash, blunt, pierce and pierce.
      case 44: return ("攻撃");
      case 45: return ("攻撃");
      case 46: return ("攻撃");

      case 47: return ("ナイフ");

      // モンスター
      case 48: return ("攻撃");

      case 49: return ("ガードダウン");
      case 50: return ("ガードアップ");
      case 51: return ("挑発");

      case 52: return ("ヒーリング");
      case 53: return ("スーパーヒール");
      case 54: return ("即席リジェネ");

      case 55: return ("目を覚ませ");

      case 56: return ("挑発伝説");

      case 57: return ("バーサーカー");

      case 58: return ("ソニックラッシュ");
      case 59: return ("キリングショット");

      case 60: return ("急所突き");
      case 61: return ("ガードブレイク");
      case 62: return ("アローレイン");

      case 63: return ("サミングショット");
      case 64: return ("ドレインショット");

      case 65: return ("自己犠牲");

      case 66: return ("魂石ヒール");
      case 67: return ("捨て身");
      case 68: return ("リベンジナックル");
      case 69: return ("硬化毒");

      case 70: return ("解析");

      // 71–75 reuse the stat-down names with a full-width Ａ appended. get_skill_info describes
      // them as lowering a stat by 30% for all enemies, where 30, 33, 38 and 49 lower it for a
      // single enemy.
      case 71: return ("アタックダウンＡ");
      case 72: return ("ガードダウンＡ");
      case 73: return ("メンタルダウンＡ");
      case 74: return ("スピードダウンＡ");
      case 75: return ("命中ダウンＡ");

      // 76 and 77 scout rooms. Their descriptions say 76 checks the four adjacent rooms and 77 the
      // eight surrounding ones.
      case 76: return ("ルームオープン");
      case 77: return ("ルームオープンＳ");

      case 78: return ("超解析");

    }
    // Indices above 78 return string.Empty.
    return (string.Empty);
  }

  /// <summary>
  /// Returns the description for the skill with the same index in get_skill_name, range 0–78.
  /// Several texts repeat word for word because they state only the damage kind and target; for
  /// example, 0, 43 and 47 return the same text.
  /// </summary>
  public string get_skill_info(int no) {
    switch (no) {
      case 0: return ("斬属性単体攻撃");//00-00
      case 1: return ("打属性単体攻撃");//00-01
      case 2: return ("突属性単体攻撃");//00-02

      case 3: return ("火属性単体攻撃");//00-03
      case 4: return ("ファイアを強化した火属性単体攻撃");//00-04
      case 5: return ("火属性全体攻撃");//00-05

      case 6: return ("水属性単体攻撃");//00-06
      case 7: return ("ウォーターを強化した水属性単体攻撃");//00-07
      case 8: return ("水属性全体攻撃");//00-08

      case 9: return ("風属性単体攻撃");//00-09
      case 10: return ("ウィンドを強化した風属性単体攻撃");//00-10
      case 11: return ("風属性全体攻撃");//00-11

      case 12: return ("土属性単体攻撃");//00-12
      case 13: return ("グランドを強化した土属性単体攻撃");//00-13
      case 14: return ("土属性全体攻撃");//00-14

      // 15, 18 and 21 describe attacks whose elemental effect is strengthened, for wind, water and
      // fire respectively. The stronger and all-target entries after each follow the same element.
      case 15: return ("風属性の属性効果を強化した攻撃");
      case 16: return ("サンダーを強化した風属性単体攻撃");//00-16
      case 17: return ("強化された風属性全体攻撃");//00-17

      case 18: return ("水属性の属性効果を強化した攻撃");//00-18
      case 19: return ("アイスを強化した水属性単体攻撃");//00-19
      case 20: return ("強化された水属性全体攻撃");//00-20

      case 21: return ("火属性の属性効果を強化した攻撃");//00-21
      case 22: return ("バーストを強化した火属性単体攻撃");//00-22
      case 23: return ("強化された火属性全体攻撃");//00-23

      case 24: return ("味方全体の状態異常を治癒する");//00-24

      case 25: return ("敵単体を毒状態にする");//00-25
      case 26: return ("敵単体を睡眠状態にする");//00-26
      case 27: return ("敵単体を魅了状態にする");//00-27
      case 28: return ("敵単体を麻痺状態にする");//00-28
      case 29: return ("敵単体を呪い状態にする");//00-29
      case 30: return ("敵単体のATを下げる");//00-30

      case 31: return ("相手のスキルを使用する");//00-31
      case 32: return ("相手のスキル使用回数を減らす");//00-32

      case 33: return ("敵単体のINTを下げる");//00-33

      case 34: return ("味方全体のATを上げる");//00-34

      case 35: return ("強力な土属性全体攻撃");//00-35

      case 36: return ("アビリティをランダムで何かに変更する");//00-36

      case 37: return ("味方全体のINTを上げる");//00-37

      case 38: return ("敵単体のＡＧＩを下げる");//00-38

      case 39: return ("味方全体のＡＧＩを上げる");

      // 40 and 41 return the same text as 2 and 1 (pierce and blunt). 42 is a blunt attack
      // described as having higher power.
      case 40: return ("突属性単体攻撃");//00-02

      case 41: return ("打属性単体攻撃");//00-01

      case 42: return ("威力の高い打属性単体攻撃");//00-01

      case 43: return ("斬属性単体攻撃");//00-08
      case 44: return ("打属性単体攻撃");//00-01
      case 45: return ("突属性単体攻撃");//00-02
      case 46: return ("突属性単体攻撃");//00-02
      case 47: return ("斬属性単体攻撃");
      case 48: return ("突属性単体攻撃");//00-02

      case 49: return ("敵単体のＤＦを下げる");//00-06
      case 50: return ("味方全体のＤＦを上げる");//00-13

      case 51: return ("相手の注意を自分に向ける");

      case 52: return ("味方全員のHPを回復する");
      case 53: return ("味方全員のHPを大きく回復する");
      case 54: return ("一時的にアビリティをHP自動回復に変更する");

      case 55: return ("味方全体に打属性の小ダメージを与え、眠り状態などの回復を促す");

      case 56: return ("敵全体の注意を自分に向ける");

      case 57: return ("自らを魅了状態にする代わりにATを大幅に上昇させる");

      case 58: return ("斬属性全体攻撃");//00-08
      case 59: return ("スキル使用時に一番残りHPが少ない敵に突属性攻撃を行う");

      case 60: return ("高い確率でクリティカルが発生する打属性単体攻撃");//00-01

      case 61: return ("相手のDFを下げる効果のある斬属性単体攻撃");//00-08

      case 62: return ("突属性全体攻撃");//00-02

      case 63: return ("相手のDEXを下げる突属性単体攻撃");

      case 64: return ("与えたダメージの一部を吸収する突属性単体攻撃");//00-02

      case 65: return ("自らのHPを仲間に分け与える");
      // The percentage here and the 30% in 71–75 are literal text; nothing in this method computes
      // them.
      case 66: return ("魂石を消費して味方のHPを１５％回復する");

      case 67: return ("自らのＨＰを半分にし、ダメージを上昇させる斬属性全体攻撃");//00-08

      case 68: return ("ＨＰが少ないほど威力が上がる打属性単体攻撃");//00-01

      case 69: return ("自らを毒状態にする代わりにＤＦが大幅に上昇する");//00-06

      case 70: return ("ターゲットしている敵を解析する");

      case 71: return ("敵全体のＡＴを３０％下げる");
      case 72: return ("敵全体のＤＦを３０％下げる");
      case 73: return ("敵全体のＩＮＴを３０％下げる");
      case 74: return ("敵全体のＡＧＩを３０％下げる");
      case 75: return ("敵全体のＤＥＸを３０％下げる");

      case 76: return ("上下左右の部屋の状態を調べる");

      case 77: return ("周囲八つの部屋の状態を調べる");

      case 78: return ("ターゲットしている敵を詳細に解析する");
    }
    // Indices outside 0–78 return string.Empty.
    return (string.Empty);
  }

  /// <summary>
  /// Returns the description of the ability with the same index in get_ability_name, range 0–49.
  /// Most texts give a frequency word (rarely, sometimes, very rarely) rather than a number. Only a
  /// few quote figures, such as 3% at 7 and the 30% or 50% HP thresholds at 11, 25 and 31.
  /// </summary>
  public string get_abirity_info(int no) {
    switch (no) {
      case 0: return ("通常攻撃のクリティカル率が上昇する");
      case 1: return ("属性攻撃がまれにクリティカルになる");
      case 2: return ("属性攻撃をまれに無効化する");
      case 3: return ("物理攻撃をまれに無効化する");
      case 4: return ("全ての攻撃を極まれに無効化する");
      case 5: return ("クリティカル攻撃を必ず無効化する");
      case 6: return ("自分が睡眠から目覚めた時、敵・味方全ての睡眠を解除する");
      case 7: return ("物理攻撃時にダメージの３％を回復する");
      case 8: return ("まれに相手のＤＥＸを下げる");
      case 9: return ("属性攻撃を受けると、時々そのダメージがＨＰ回復になる");
      case 10: return ("まれに複数回連続で攻撃できる");
      case 11: return ("ＨＰが３０％以下になるとまれにＨＰを回復する");
      case 12: return ("時々、行動終了時にＨＰを回復する");
      case 13: return ("まれに物理攻撃後に追加ダメージを与える");
      // 14–17 use one template that differs only in the element word, and each says the power
      // depends on AT.
      case 14: return ("まれに物理攻撃が火属性の属性攻撃になる。威力はATに依存");
      case 15: return ("まれに物理攻撃が水属性の属性攻撃になる。威力はATに依存");
      case 16: return ("まれに物理攻撃が風属性の属性攻撃になる。威力はATに依存");
      case 17: return ("まれに物理攻撃が土属性の属性攻撃になる。威力はATに依存");
      case 18: return ("まれに物理攻撃で相手を毒・呪い・麻痺・混乱・睡眠のどれかにする");
      case 19: return ("まれに物理攻撃で相手を毒状態にする");
      case 20: return ("まれに物理攻撃で相手を呪い状態にする");
      case 21: return ("まれに物理攻撃で相手を混乱状態にする");
      case 22: return ("まれに物理攻撃で相手を麻痺状態にする");
      case 23: return ("まれに物理攻撃で相手を睡眠状態にする");
      case 24: return ("ダメージを受けた時、まれに味方全体を回復する");
      case 25: return ("まれにHPが５０％以下の味方を回復する");
      case 26: return ("逃げる確率が上昇する");
      case 27: return ("宝箱が開きやすくなる");
      case 28: return ("戦闘後にもらえる魂石が増える");
      case 29: return ("まれに味方のＡＴを上昇させる");

      case 30: return ("まれに自分のＡＴ・ＡＧＩ・ＩＮＴを上昇させる");
      case 31: return ("まれにＨＰが３０％以下の敵を殺すことがある");
      case 32: return ("時々、物理攻撃が属性攻撃になる。属性はランダム");
      case 33: return ("時々、自分の属性を部屋と同じにする");
      case 34: return ("時々、攻撃した相手のアビリティになる");
      case 35: return ("まれに自身のＡＧＩとＤＥＸを上昇させる");
      case 36: return ("極まれに敵全体を魅了状態にする");
      case 37: return ("極まれに自分のＩＮＴが上昇する");
      case 38: return ("時々、戦闘中のスキル使用回数の消費がキャンセルされる");
      case 39: return ("時々、部屋と自分のエレメントが同じ場合、ＩＮＴが上昇する");
      case 40: return ("罠を解除する確率が上昇する");
      case 41: return ("状態異常時、時々、味方全員の状態異常を回復する");
      case 42: return ("攻撃した相手のHPとスキル使用回数以外のすべてをコピーする");
      case 43: return ("時々、ダメージを受けた時に攻撃力が少し上昇する");
      case 44: return ("まれにダメージを受けた時に呪いを敵味方関係なく撒き散らす");
      case 45: return ("まれにダメージを受けた時に毒を敵味方関係なく撒き散らす");
      case 46: return ("状態異常になるたびに攻撃力が上昇する");
      case 47: return ("まれに自分の状態異常を敵に撒き散らす");

      case 48: return ("時々、敵の注意が自分に向く");

      case 49: return ("回復は半分になるがヒールで控えの依代も回復可能になる");

    }
    // Indices outside 0–49 return string.Empty.
    return (string.Empty);
  }
  /// <summary>
  /// Returns the short element or status label for index 0–13. 0 is the neutral entry, 1–3 the
  /// physical kinds, 4–7 fire, water, wind and earth, and 8–13 status effects ending in a generic
  /// lowered-stat label. These labels fit the c slot of get_battle_msg templates 1 and 44, which
  /// place c directly before the word for attribute.
  /// </summary>
  public string get_element_name(int no) {
    switch (no) {
      case 0: return ("無");
      case 1: return ("斬");
      case 2: return ("打");
      case 3: return ("突");
      case 4: return ("火");
      case 5: return ("水");
      case 6: return ("風");
      case 7: return ("土");
      case 8: return ("毒");
      case 9: return ("眠り");
      case 10: return ("魅了");
      case 11: return ("呪い");
      case 12: return ("麻痺");
      case 13: return ("低下");
    }
    // Indices outside 0–13 return string.Empty.
    return (string.Empty);
  }

  /// <summary>
  /// Builds a battle-log line from template no. a is the subject of most templates, b a second
  /// name, c an element label, and n a number formatted through numeric_changer. Each template
  /// reads only some of these arguments and ignores the rest. A null a, b or c in plain
  /// concatenation simply contributes nothing. A null n, or a null b in template 53, throws inside
  /// numeric_changer when it reads Length.
  /// </summary>
  public string get_battle_msg(string a, string b, string c, string n, int no) {
    switch (no) {
      // Template 0 joins a and b with the possessive particle: a="X", b="Y" gives "XのY".
      case 0: return (a + "の" + b);//●●●の●●
      // Template 1 ignores a: b is the target, n the damage and c the element label. b="X",
      // n="120", c="火" gives "Xに１２０の火属性ダメージを与えた". A minus sign or comma in n is dropped by
      // numeric_changer.
      case 1: return (b + "に" + numeric_changer(n) + "の" + c + "属性ダメージを与えた");//●●●に●●●の●●属性ダメージを与えた
      case 2: return (a + "の依代は砕け散った");//●●●の依代は砕け散った
      case 3: return ("クリティカルヒット！");//クリティカルヒット！
      // Templates 4–11 read only a; b, c and n are ignored.
      case 4: return (a + "が現れた");//●●が現れた
      case 5: return (a + "を倒した");//●●を倒した
      case 6: return ("部屋にモンスターはいなくなった");
      case 7: return (a + "は逃げ出した");
      case 8: return ("しかし回り込まれてしまった");
      case 9: return (a + "は眠っている");
      case 10: return (a + "は痺れて動けない");
      case 11: return (a + "は魅了されている");

      // 12 and 13 hard-code the damage kind in the text and read only a and n, unlike 1 and 44,
      // which take the element from c.
      case 12: return (a + "に" + numeric_changer(n) + "の" + ("毒") + "ダメージ");//●●●に●●●の毒ダメージ
      case 13: return (a + "に" + numeric_changer(n) + "の" + ("呪い") + "ダメージ");//●●●に●●●の呪いダメージ

      case 14: return ("パーティーは全滅してしまった");
      case 15: return ("銅のカギを手に入れた");
      case 16: return ("銀のカギを手に入れた");
      case 17: return ("金のカギを手に入れた");
      case 18: return ("黒のカギを手に入れた");
      // 19–22 return a single colour word and take no parameters. Template 23 begins with the
      // particle の and has no subject of its own, so it reads as a sentence only once a word, such
      // as one of these colours, is placed in front of it.
      case 19: return ("赤");
      case 20: return ("青");
      case 21: return ("緑");
      case 22: return ("橙");
      // n is the stone count here: n="5" gives "の魂石を５個手に入れた", and an empty n gives the same text
      // with no digits.
      case 23: return ("の魂石を" + numeric_changer(n) + "個手に入れた");
      case 24: return (a + "は目を覚ました");
      case 25: return ("しかし効果はなかった");
      case 26: return (a + "は" + ("毒") + "に犯された");
      case 27: return (a + "は魅了された");
      case 28: return (a + "は眠ってしまった");
      case 29: return (a + "は" + ("麻痺") + "した");
      case 30: return (a + "は" + ("呪い") + "にかかった");

      case 31: return (a + "の" + ("攻撃力") + "が低下した");
      case 32: return (a + "は毒が治った");
      case 33: return (a + "は麻痺が治った");
      case 34: return (a + "は呪いが治った");
      case 35: return (a + "の" + ("攻撃力") + "低下が治った");
      case 36: return (a + "の魅了が治った");

      case 37: return (a + "は" + ("毒") + "に犯されている");
      case 38: return (a + "は" + ("呪い") + "かかっている");

      // 39 says that a's b has activated, so b holds the name of the ability or effect.
      case 39: return (a + "の" + b + "が発動！");
      case 40: return ("攻撃を回避した");
      case 41: return ("攻撃を無効化した");
      case 42: return (a + "は攻撃を回避した");
      case 43: return (a + "は" + numeric_changer(n) + "のHPを回復した");
      // 44 is 1 seen from the receiving side: b takes n damage of element c, and a is again
      // unused.
      case 44: return (b + "は" + numeric_changer(n) + "の" + c + "属性ダメージを受けた");

      case 45: return (a + "は属性を" + b + "に変更した");
      case 46: return (a + "はアビリティを" + b + "に変更した");

      case 47: return ("スキル使用回数の消費がキャンセルされた");

      case 48: return ("しかし" + ("呪い") + "によりスキルは封印されている");

      case 49: return (a + "のスキル使用回数が減少した");

      case 50: return (a + "は" + b + "の能力をコピーした！");

      case 51: return ("しかし" + a + "には効果がなかった");

      case 52: return (a + "は" + b + "に意識を向けた");

      // 53 is the only template that formats b rather than n as a number. The count must therefore
      // arrive in b, and n is ignored. b="3" ends the line with "（３回目）".
      case 53: return (a + "は逃げ出した（" + numeric_changer(b) + "回目）");

      case 54: return ("魂石を各１消費した");
    }
    // Template numbers without a case return string.Empty.
    return (string.Empty);
  }

  /// <summary>
  /// Returns the stat-change message for unit a, index 0–27; b is never read. Indices pair up: each
  /// even index reports the change taking hold and the next odd index reports it ending. For
  /// example, 6 says INT was lowered and 7 that the lowering was cured. A lowered stat's ending
  /// says it was cured, while a raised stat's ending says the raise wore off. 0–7 cover four
  /// lowered stats and 8–15 the same four raised. DEX, AGI and DF follow in fours: down, down ends,
  /// up, up ends.
  /// </summary>
  public string get_udparam_msg(string a, string b, int no) {
    switch (no) {
      //atdown
      case 0: return (a + "の" + ("攻撃力") + "が低下した");
      //attdown_c
      case 1: return (a + "の" + ("攻撃力") + "低下が治った");
      //dfdown
      case 2: return (a + "の" + ("物理攻撃耐性") + "が低下した");
      //dfdown_c
      case 3: return (a + "の" + ("物理攻撃耐性") + "低下が治った");
      //defdown
      case 4: return (a + "の" + "属性攻撃耐性" + "が低下した");
      //defdown_c
      case 5: return (a + "の" + "属性攻撃耐性" + "低下が治った");
      //intdown
      case 6: return (a + "の" + ("ＩＮＴ") + "が低下した");
      //intdown_c
      case 7: return (a + "の" + ("ＩＮＴ") + "低下が治った");

      //atup
      case 8: return (a + "の" + ("ＡＴ") + "が上昇した");
      //atup_c
      case 9: return (a + "の" + ("ＡＴ") + "上昇の効果がなくなった");
      //dfup
      case 10: return (a + "の" + "物理攻撃耐性" + "が上昇した");
      //dfup_c
      case 11: return (a + "の" + "物理攻撃耐性" + "上昇の効果がなくなった");
      //defup
      case 12: return (a + "の" + "属性攻撃耐性" + "が上昇した");
      //defup_c
      case 13: return (a + "の" + "属性攻撃耐性" + "上昇の効果がなくなった");
      //intup
      case 14: return (a + "の" + ("ＩＮＴ") + "が上昇した");
      //intup_c
      case 15: return (a + "の" + ("ＩＮＴ") + "上昇の効果がなくなった");

      //dexdown
      case 16: return (a + "の" + ("ＤＥＸ") + "が低下した");
      //dexdown_c
      case 17: return (a + "の" + ("ＤＥＸ") + "低下が治った");
      //dexup
      case 18: return (a + "の" + ("ＤＥＸ") + "が上昇した");
      //dexup_c
      case 19: return (a + "の" + ("ＤＥＸ") + "上昇の効果がなくなった");

      //agidown
      case 20: return (a + "の" + ("ＡＧＩ") + "が低下した");
      //agidown_c
      case 21: return (a + "の" + ("ＡＧＩ") + "低下が治った");
      //agiup
      case 22: return (a + "の" + ("ＡＧＩ") + "が上昇した");
      //agiup_c
      case 23: return (a + "の" + ("ＡＧＩ") + "上昇の効果がなくなった");

      //gddown
      case 24: return (a + "の" + ("ＤＦ") + "が低下した");
      //gddown_c
      case 25: return (a + "の" + ("ＤＦ") + "低下が治った");
      //gdup
      case 26: return (a + "の" + ("ＤＦ") + "が上昇した");
      //gdup_c
      case 27: return (a + "の" + ("ＤＦ") + "上昇の効果がなくなった");
    }
    // Indices outside 0–27 return string.Empty.
    return (string.Empty);
  }

  /// <summary>
  /// Returns general UI and system messages for index 0–77. a and b default to empty strings, so
  /// any template can be requested without arguments. numeric_changer("") returns "", so a numeric
  /// template called that way yields only its fixed words; for example, 12 gives "体所持" with no
  /// count.
  /// </summary>
  public string get_common_msg(int no, string a = "", string b = "") {
    switch (no) {
      case 0: return ("宝箱を発見した");
      // 1 and 2 append fixed suffixes to the name in a. With the default empty a, the text starts
      // with the particle.
      case 1: return (a + "の" + "書をＧＥＴ！");//●●●の●をＧＥＴ！
      case 2: return (a + "の" + "依代をＧＥＴ！");//●●●の依代をＧＥＴ！
      case 3: return ("宝箱の鍵開けに失敗し鍵は壊れた");

      case 4: return ("かなり手こずりそうだ");
      case 5: return ("難しいが何度もやれば開くかもしれない");
      case 6: return ("何度もやれば開きそうだ");
      case 7: return ("２，３回やれば開きそうだ");
      case 8: return ("銅の鍵を使った");
      case 9: return ("銀の鍵を使った");
      case 10: return ("金の鍵を使った");
      case 11: return ("黒の鍵を使った");
      // 12 and 19 format a as a count. 13 formats "a／b" with a full-width slash, so a="3", b="10"
      // gives "３／１０".
      case 12: return (numeric_changer(a) + "体所持");
      case 13: return (numeric_changer(a) + "／" + numeric_changer(b));
      case 14: return ("階層");

      case 15: return ("ここはフロアボスの部屋だ！");
      case 16: return ("上階層の封印が解かれた");

      // 17 wraps the same a／b pair in a page label. 20 formats a and b as a parenthesised pair
      // joined by "、", so ("4","7") gives "（４、７）".
      case 17: return ("ＰＡＧＥ（" + numeric_changer(a) + "／" + numeric_changer(b) + "）");
      case 18: return (a + "の書");
      case 19: return (numeric_changer(a) + "冊所持");
      case 20: return ("（" + numeric_changer(a) + "、" + numeric_changer(b) + "）");
      case 21: return ("上階層への繋がる部屋に辿り着いた");

      //封印されている
      case 22: return ("しかし封印されている");
      case 23: return ("不思議な力を感じる場所に辿り着いた");
      case 24: return ("ここではパーティーの編成や回復などが行えそうだ");
      case 25: return ("街に戻ると探索状況はリセットされるので注意が必要だ");

      // 26, 27, 39 and 74 place the floor number from a before the floor word. a="12" in 26 gives
      // "１２階層を解放".
      case 26: return (numeric_changer(a) + "階層を解放");
      case 27: return (numeric_changer(a) + "階層を完全踏破で解放");

      case 28: return ("魂石を各" + numeric_changer(a) + "個手に入れた");
      case 29: return ("鍵を各" + numeric_changer(a) + "個手に入れた");

      case 30: return ("セーブしました");
      case 31: return ("宝箱はモンスターだった！");


      case 32: return (a + "のスキルを" + b + "に変更した");
      case 33: return ("チケットと" + a + "の依代を交換した");

      case 34: return ("達成済み");
      case 35: return ("未達成");
      case 36: return ("報酬：");

      case 37: return ("黒のカギを" + numeric_changer(a) + "つ取得した");

      case 38: return ("未取得の達成報酬があります");
      case 39: return (numeric_changer(a) + "階層を完全踏破しました！");

      //現在の強化回数：00
      case 40: return ("現在の強化回数：" + numeric_changer(a));
      case 41: return ("（＋" + numeric_changer(a) + "）");
      case 42: return ("修行を開始しました");
      case 43: return ("修行を終了しました");
      case 44: return ("金のカギを消費");
      case 45: return ("の魂石１００消費");

      //使用するカギを選択してください
      case 46: return ("使用するカギを選択してください");

      //●●●のアビリティを●●●に変更した
      case 47: return (a + "のアビリティを" + b + "に変更した");

      //●●●を５引き継ぎます
      case 48: return (a + "を" + numeric_changer(b) + "引き継ぎます");

      //●●●を初期化しました
      case 49: return (a + "を初期化しました");

      //本当に初期化してよろしいですか？
      case 50: return ("本当に初期化してよろしいですか？");

      //探索を開始してよろしいですか
      case 51: return ("探索を開始してよろしいですか？");

      //探索を終了しますか？
      case 52: return ("探索を終了してよろしいですか？");

      // 50–59 take no arguments and return fixed confirmation or notice text. Just before them, 48
      // uses a as a name and b as a count, and 49 uses only a.
      case 53: return ("次の階層に進んでよろしいですか？");

      //小さな塔（初級）をクリアしました
      case 54: return ("小さな塔（初級）をクリアしました");
      //小さな塔（中級）をクリアしました
      case 55: return ("小さな塔（中級）をクリアしました");
      //小さな塔（上級）をクリアしました
      case 56: return ("小さな塔（上級）をクリアしました");

      //中断データが存在します
      case 57: return ("中断データが存在します");

      //このまま始めると中断データは削除されます
      case 58: return ("このまま始めると中断データは削除されます");
      //中断してよろしいですか？
      case 59: return ("中断してよろしいですか？");
      //（無効）
      case 60: return ("（" + a + "）");
      //無限の塔
      case 61: return ("無限の塔");
      //小さな塔
      case 62: return ("小さな塔");


      //紅を解析します
      case 63: return (a + "を解析します");

      //よろしいですか？
      case 64: return ("よろしいですか？");

      //０００を強化しました
      case 65: return (a + "を強化しました！");

      //●●と交換します
      case 66: return (a + "と交換します");

      //確定すると元には戻せません。
      case 67: return ("確定すると元には戻せません");

      // 68 returns a single character and 71–73 single words. These are short labels rather than
      // sentences, and none of them uses a or b.
      case 68: return ("新");

      //中断データから再開します
      case 69: return ("中断データから再開します");
      //再開後、中断データは削除されます
      case 70: return ("再開後、中断データは削除されます");
      //無効
      case 71: return ("無効");
      //上書
      case 72: return ("上書");
      //治癒
      case 73: return ("治癒");

      //０階層へ移動しました
      case 74: return (numeric_changer(a) + "階層へ移動しました");

      //現在の最高到達階層です
      case 75: return ("現在の最高到達階層です");
      // 75 and 76 both report the highest floor reached; 76 includes the number from a, and 75 has
      // no number.
      case 76: return ("現在の最高到達階層は" + numeric_changer(a) + "階層です");

      // 77 is the last case; 78 and above return string.Empty.
      case 77: return ("依代を消費して" + a + "を回復します");
    }
    return (string.Empty);
  }

  /// <summary>
  /// Returns trap, event-room and choice texts for index 0–65. Unlike get_common_msg, a has no
  /// default and must be passed even for the many cases that ignore it; b is optional. Cases that
  /// call numeric_changer(a) or numeric_changer(b) throw if that argument is null.
  /// </summary>
  public string get_trap_msg(int no, string a, string b = "") {
    switch (no) {
      // 0 formats a as a count, while 1 states a count of one as a literal and ignores a.
      case 0: return ("魂石を各" + numeric_changer(a) + "個手に入れた");
      case 1: return ("鍵を各１個手に入れた");

      case 2: return ("目の前に２つの箱が出現した");
      case 3: return ("何かの罠が作動したようだ");
      case 4: return ("どうする？");
      case 5: return ("素早く回避する");
      case 6: return ("解除を試みる");
      case 7: return ("耐える");
      // 8–9 are the success and failure results for the dodge choice 5, and 10–11 those for the
      // disarm choice 6. The endure choice 7 has no result text in this table.
      case 8: return (a + "は上手く避けた");
      case 9: return (a + "は回避に失敗した");
      case 10: return (a + "は見事に解除した");
      case 11: return (a + "は解除に失敗した");

      case 12: return ("いたずらな精霊がＨＰの回復を提案してきた");
      case 13: return ("いたずらされてしまう可能性もあるがどうしますか？");

      case 14: return ("謎の博士が依代の強化を提案してきた");
      case 15: return ("失敗すると大変なことになるようですがどうしますか？");
      case 16: return ("選択中の依代が対象となります");
      case 17: return ("がっつりお願いする");
      case 18: return ("軽くお願いする");
      case 19: return ("やめておく");

      case 20: return ("強化成功！");
      case 21: return ("強化失敗！");
      // 22–25 are fixed result texts for strengthening unit a. The quantities they quote (15 more
      // strengthenings, +3 or -1 to AT and INT) are literals and are not computed here.
      case 22: return (a + "の強化回数が１５増え、全パラメータが大幅に上昇した");
      case 23: return (a + "の強化が初期状態に戻ってしまった");
      case 24: return (a + "のATとINTが３上がった");
      case 25: return (a + "のATとINTが１下がった");

      case 26: return ("この地に住む精霊が質問に答えてくれるそうだ");
      case 27: return ("何を聞きますか？");
      case 28: return ("残りの宝箱の数");
      case 29: return ("ボスの位置");
      case 30: return ("上の階層に続く部屋");

      case 31: return ("この階層にはあと" + numeric_changer(a) + "個の宝箱があるそうだ");
      case 32: return ("ボスの位置がマップ上に記された");
      case 33: return ("この階層にはボスが存在しない");
      case 34: return ("上の階層への部屋がマップ上に記された");

      case 35: return ("怪しい男が取引を持ちかけてきた");
      case 36: return ("この階層で取得したものと交換で何かをくれるらしい");
      case 37: return ("依代を全て渡す");
      case 38: return ("スキルの書を全て渡す");
      case 39: return ("断る");
      case 40: return ("手に入れたの依代を全て失った");
      case 41: return ("手に入れたの書を全て失った");

      // 42–44 take a as the name and b as the count. a="X", b="2" in 42 gives "Xの依代を２体ＧＥＴ！".
      case 42: return (a + "の依代を" + numeric_changer(b) + "体ＧＥＴ！");
      case 43: return (a + "の書を" + numeric_changer(b) + "枚ＧＥＴ！");
      case 44: return (a + "の書を" + numeric_changer(b) + "枚ＧＥＴ！");

      case 45: return ("謎の博士が属性変更を提案してきた");
      case 46: return (a + "の属性を変更した");

      case 47: return ("目の前に大きな箱がある");
      case 48: return ("かなり強力な罠が発動した！");
      case 49: return ("壊す！");
      case 50: return ("しらべる");
      case 51: return ("何もしない");

      case 52: return ("対応する属性の依代がいなかったようだ");
      case 53: return ("属性に変更はなかった");

      case 54: return ("黒のカギをほかのカギ全てと交換でもらえるらしい");
      // 55 and 56 state the exchange rates (25 copper or 10 silver for one black key) as literal
      // text. 58 and 59 report an actual exchange using the counts in a and b; a="50", b="2" in 58
      // lists ５０ copper keys for ２ black keys.
      case 55: return ("銅のカギを交換（銅２５で黒１）");
      case 56: return ("銀のカギを交換（銀１０で黒１）");

      case 57: return ("対象のカギを持っていなかった");

      case 58: return ("銅のカギ" + numeric_changer(a) + "個と黒のカギ" + numeric_changer(b) + "個を交換した");
      case 59: return ("銀のカギ" + numeric_changer(a) + "個と黒のカギ" + numeric_changer(b) + "個を交換した");

      case 60: return ("大きな箱を調べる");
      case 61: return ("小さな箱を調べる");
      case 62: return ("しっかり回復してもらう");
      case 63: return ("少しだけ回復してもらう");
      case 64: return ("しかし交換するものを持っていなかった");
      case 65: return ("敵から" + a + "の書をＧＥＴ！");
    }
    // Indices outside 0–65 return string.Empty.
    return (string.Empty);
  }
  /// <summary>
  /// Rewrites each digit 0–9 and '.' in a as its full-width form, one character at a time. Every
  /// other character is dropped, because the switch has no default branch. For example, "12.5"
  /// becomes "１２．５", "-3" becomes "３", "1,000" becomes "１０００", and "abc" becomes "". An empty
  /// string returns "", and a null string throws NullReferenceException at a.Length.
  /// </summary>
  public string numeric_changer(string a) {
    // Starts empty, so input with no digits or dots returns "" rather than null.
    string ret = string.Empty;
    //文字数分繰り返す
    for( int i = 0; i < a.Length; i++ ){
      // Each matched character appends exactly one full-width character and each unmatched one
      // appends nothing. The output can therefore be shorter than the input but never longer.
      switch(a[i]){
        case '0': 
          ret += "０";
          break;
        case '1': 
          ret += "１";
          break;
        case '2': 
          ret += "２";
          break;
        case '3': 
          ret += "３";
          break;
        case '4': 
          ret += "４";
          break;
        case '5': 
          ret += "５";
          break;
        case '6': 
          ret += "６";
          break;
        case '7': 
          ret += "７";
          break;
        case '8': 
          ret += "８";
          break;
        case '9': 
          ret += "９";
          break;
        case '.': 
          ret += "．";
          break;
      }
    }
    // The result length equals the number of digits and dots in a.
    return ret;
  }
  
  /// <summary>
  /// ステータス表示
  /// </summary>
  /// <param name="no">テキスト番号</param>
  public string get_status_text(int no) {
    // Returns status-screen label text for index 0–16. Most labels end with a full-width colon so
    // the value can follow directly. 6–8 are bare punctuation (colon, opening and closing
    // parenthesis) for assembling a line from parts.
    switch (no) {
      case 0: return (("耐性：")); //耐性ラベル
      case 1: return (("名前：")); //名前ラベル
      case 2: return (("アビリティ：")); //アビリティラベル
      case 3: return (("攻撃：")); //攻撃ラベル
      case 4: return (("スキル：")); //スキルラベル
      case 5: return (("属性：")); //属性ラベル
      case 6: return (("："));
      case 7: return (("（"));
      case 8: return (("）"));

      // 9 and 10 label counters. 11–14 label the four soul-stone colours in the same red, blue,
      // green, orange order as get_battle_msg 19–22.
      case 9: return (("強化回数：")); //強化回数ラベル
      case 10: return (("スキル使用回数：")); //スキル使用回数ラベル

      case 11: return (("赤の魂石：")); //赤の魂石ラベル
      case 12: return (("青の魂石：")); //青の魂石ラベル
      case 13: return (("緑の魂石：")); //緑の魂石ラベル
      case 14: return (("橙の魂石：")); //橙の魂石ラベル

      case 15: return (("得意属性：")); //得意属性ラベル
      case 16: return (("他の属性：")); //他の属性ラベル
    }
    // Indices outside 0–16 return string.Empty.
    return (string.Empty);
  }

  //実績
  public string get_reward_info(int no) {
    // Returns achievement condition text for index 0–32; get_reward_naiyo has an entry for each of
    // the same indices. Thresholds come in ladders: 0–2 cover 1, 10 and 50 full clears, 3–6 cover
    // 1, 10, 50 and 100 releases, 7–10 cover floors 25 to 100, and triples follow for kills,
    // chests, escapes, total strengthening and the big strengthening.
    switch (no) {
      case 0: return ("階層を完全踏破でクリア");
      case 1: return ("階層を完全踏破で１０回クリア");
      case 2: return ("階層を完全踏破で５０回クリア");

      case 3: return ("階層を１度も街に戻らずに解放");
      case 4: return ("階層を１度も街に戻らずに１０回解放");
      case 5: return ("階層を１度も街に戻らずに５０回解放");
      case 6: return ("階層を１度も街に戻らずに１００回解放");

      //階層の踏破
      case 7: return ("２５階層突破");
      case 8: return ("５０階層突破");
      case 9: return ("７５階層突破");
      case 10: return ("１００階層突破");

      case 11: return ("レアリティ「ノーマル」の依代をすべて取得");
      case 12: return ("レアリティ「レア」の依代をすべて取得");
      case 13: return ("レアリティ「ハイレア」の依代をすべて取得");
      case 14: return ("レアリティ「スーパーレア」の依代をすべて取得");

      case 15: return ("敵モンスターを１００体討伐");
      case 16: return ("敵モンスターを１０００体討伐");
      case 17: return ("敵モンスターを５０００体討伐");

      // Ladders use different steps: chests at 30, 250 and 500, escapes at 20, 100 and 500. These
      // numbers exist only as text here and are not read by this method.
      case 18: return ("宝箱を３０個開けた");
      case 19: return ("宝箱を２５０個開けた");
      case 20: return ("宝箱を５００個開けた");

      case 21: return ("逃走に２０回成功");
      case 22: return ("逃走に１００回成功");
      case 23: return ("逃走に５００回成功");

      case 24: return ("トータル強化回数が２００回");
      case 25: return ("トータル強化回数が１０００回");
      case 26: return ("トータル強化回数が５０００回");

      case 27: return ("博士のがっつり強化に成功");
      case 28: return ("博士のがっつり強化に５回成功");
      case 29: return ("博士のがっつり強化に１０成功");

      //小さな塔
      case 30: return ("小さな塔（初級）をクリア");
      case 31: return ("小さな塔（中級）をクリア");
      case 32: return ("小さな塔（上級）をクリア");
    }
    // Indices outside 0–32 return string.Empty.
    return (string.Empty);
  }

  //実績報酬の内訳
  public string get_reward_naiyo(int no) {
    // Returns reward text for index 0–32. Several texts repeat across indices (for example, the
    // high-rare and super-rare entries), so a reward cannot be identified from its text alone.
    // Each index has its own literal, so editing one case changes only that index. 32 returns a
    // placeholder of full-width question marks.
    switch (no) {
      case 0: return ("ヒールの書");
      case 1: return ("ステータスヒールの書");
      case 2: return ("スーパーヒールの書");

      case 3: return ("解析の書");

      case 4: return ("レア依代１つ");
      case 5: return ("ハイレア依代１つ");
      case 6: return ("スーパーレア依代１つ");
      case 7: return ("ハイレア依代１つ");
      case 8: return ("ハイレア依代１つ");
      case 9: return ("スーパーレア依代１つ");
      case 10: return ("スーパーレア依代１つ");

      case 11: return ("レア依代１つ");
      case 12: return ("ハイレア依代１つ");
      case 13: return ("スーパーレア依代１つ");
      case 14: return ("スーパーレア依代１つ");

      case 15: return ("アーチャーの依代");
      case 16: return ("ハイレア依代１つ");
      case 17: return ("スーパーレア依代１つ");

      case 18: return ("ローグの依代");
      case 19: return ("ハイレア依代１つ");
      case 20: return ("スーパーレア依代１つ");

      case 21: return ("シーフの依代");
      case 22: return ("ハイレア依代１つ");
      case 23: return ("スーパーレア依代１つ");

      case 24: return ("レア依代１つ");
      case 25: return ("ハイレア依代１つ");
      case 26: return ("スーパーレア依代１つ");

      case 27: return ("魂石各２０個");
      case 28: return ("魂石各５０個");

      //賢者
      case 29: return ("賢者の依代");
      case 30: return ("ハイレア依代１つ");
      case 31: return ("スーパーレア依代１つ");

      //未確定
      case 32: return ("？？？");
    }
    // Indices outside 0–32 return string.Empty.
    return (string.Empty);
  }
  //戦績
  public string get_record_text(int no) {
    // Returns record-screen labels for index 0–8. Each ends in a full-width colon so the value can
    // follow. The counts themselves are neither stored nor computed here.
    switch (no) {
      case 0: return (("踏破階層："));
      case 1: return (("完全踏破回数："));
      case 2: return (("１発クリア回数："));

      case 3: return (("討伐モンスター："));

      case 4: return (("逃走成功回数："));

      case 5: return (("砕けた依代："));
      case 6: return (("開けた宝箱："));

      case 7: return (("トータル強化回数："));

      case 8: return (("がっつり強化成功数："));
    }
    // Indices outside 0–8 return string.Empty.
    return (string.Empty);
  }

  //ボタンに表示されている文字
  public string get_btn_text(int no) {
    // Returns button captions for index 0–14. 5 is plain ASCII and 1 mixes kana with ASCII
    // letters, whereas most other tables write Latin letters in full width, such as ＧＥＴ in
    // get_common_msg 1.
    switch (no) {
      case 0: return (("移動"));
      case 1: return (("チケットGET"));
      case 2: return (("依代"));
      case 3: return (("スキル"));
      case 4: return (("回復"));
      case 5: return (("ZOOM"));
      case 6: return (("交換"));
      case 7: return (("装備"));
      case 8: return (("確定"));
      case 9: return (("取消"));
      case 10: return (("コスト"));
      case 11: return (("中断"));
      case 12: return (("戻る"));
      case 13: return (("詳細"));
      case 14: return (("ヒール"));
    }
    // Indices outside 0–14 return string.Empty.
    return (string.Empty);
  }

  //不思議な男のメッセージ
  public string get_event_text(int no) {
    // Returns one line of guide dialogue for index 0–173. Lines form scenes at consecutive
    // indices, so a scene can be shown by stepping through its range. The scenes are: tower
    // entrance 0–13, party, strengthening, skill and ticket screens 14–30, movement 31–33,
    // achievements 34–36, exploration start and safe area 37–49, chests 50–59, and first battle
    // 60–64. From 65 on come floor milestones, with a few other scenes in between, such as a
    // shattered yorishiro at 122–126 and a boss room at 127–130.
    switch (no) {
      // 塔の入口イベント
      case 0: return ("おや、君は新人の「挑む者」だね");
      case 1: return ("ようこそ「無限の塔」へ");

      case 2: return ("しばらく僕が君をサポートしよう");

      case 3: return ("え、僕が何者かだって？");
      case 4: return ("ふふ、そんなことはどうだっていいじゃないか");
      case 5: return ("僕はただ君を助ける");
      case 6: return ("それだけの存在だよ");
      case 7: return ("ではまず剣士、メイジ、アコライト、商人の依代をプレゼントしよう");

      case 8: return ("後で編成で確認してほしい");
      case 9: return ("依代っていうのは目的を持たない人形のようなものさ");

      case 10: return ("部屋と部屋の間は「挑む者」でも移動は出来ないからね");
      case 11: return ("依代を操り、階層の封印を解くことで上の街へ進むのさ");
      case 12: return ("さあ、それじゃ依代を編成・強化して探索しよう");


      case 13: return ("やり方が分からない場合はヘルプからやり方を確認するといいよ");

      case 14: return ("ここでは塔を探索するパーティーを編成できるよ");
      case 15: return ("依代に触れることでパーティーに組み込んで、もう一度触れることで外すことが出来る");

      case 16: return ("依代の隣にあるハンマーや本のアイコンに触れれば、依代の強化やスキルの習得が出来るよ");
      case 17: return ("ここでは強化が出来るんだ");

      case 18: return ("強化には依代の属性に合った魂石が必要になるよ");

      case 19: return ("そして依代によって上げやすいパラメータと上げにくいパラメータがある");
      case 20: return ("パラメータごとの必要な魂石は「コスト」から確認できるよ");

      case 21: return ("注意してほしいのは強化回数２５回ごとに必要な魂石が２倍、３倍と増えていくこと");
      case 22: return ("必要な魂石が多いスキル使用回数なんかは早めに上げておいた方がいいだろうね");

      case 23: return ("ここではスキルの書を装備してスキルを覚えることが出来るよ");
      case 24: return ("火、水、風、土の属性スキルは依代の属性と同じだと威力が上がるから合わせるといいかも");
      case 25: return ("あと余ったスキルの書は魂石と交換もできるから活用してね");

      case 26: return ("ここでは特別なチケットと依代を交換できるんだ");
      case 27: return ("いろんな国に「挑む者」を支援する団体が存在するんだ");
      case 28: return ("チケットはその団体が発行しているものだね");
      case 29: return ("サービスで３枚プレゼントしておいたよ");
      case 30: return ("手に入れにくいものだから大事に使ってね");

      // 移動画面
      case 31: return ("ここから別の階層に移動できるんだ");
      case 32: return ("当然今まで行ったことのない階層には行けないけどね");
      case 33: return ("レアリティの低い依代やスキルの書が欲しいときには低階層の方が便利だよ");

      // 実績
      case 34: return ("ここでは探索の実績に応じて報酬を受け取れるよ");
      case 35: return ("いろんな種類があるから確認してみてね");
      case 36: return ("あと今までの記録はその他のメニューから見ることが出来るよ");

      case 37: return ("さて、それじゃ探索の始まりだ");
      case 38: return ("君がやることは単純さ、ボスを見つけて倒し、上階層へつながる部屋へ行くこと");
      case 39: return ("これだけさ");

      case 40: return ("もちろん途中にはモンスター、宝箱、罠などいろんな仕掛けが存在する");
      case 41: return ("危なくなったら再びこの場所へ戻って街に戻るといい");
      case 42: return ("ただし、一度街に戻ればボスを倒していたとしても再びゼロから探索になってしまうから注意が必要だよ");

      case 43: return ("あ、探索中に手に入れた依代とスキルの書は依代が街に持ち帰らないと手に入らないからね");
      case 44: return ("ようは、全滅すると無くなるってこと");

      case 45: return ("あとは完全踏破や一発クリアっていうのもあるけど詳しくはヘルプを読んでね");
      case 46: return ("じゃあ、がんばって！");

      case 47: return ("ここはセーフエリアと呼ばれる特別な部屋さ");
      case 48: return ("この場所では依代を回復したり探索を中断したりできるんだ");
      case 49: return ("上手く使えば探索がかなり楽になるよ！");

      // 宝箱とミミック
      case 50: return ("あ、宝箱を見つけたようだね");
      case 51: return ("それじゃ宝箱の説明をしておこうかな");
      case 52: return ("宝箱からは、依代、スキルの書、ミミックが出てくるんだ");
      case 53: return ("開けるのにはカギを使う");
      case 54: return ("カギは銅、銀、金、黒の４種類があって、銅が一番弱く、黒が一番強力なカギさ");
      case 55: return ("カギ開けはパーティーの総ＤＥＸで難易度が変化するんだけど、黒のカギは特別なんだ");
      case 56: return ("黒のカギは１００％開いて、ミミックも絶対に出ないという優れものさ");
      case 57: return ("ただ入手は結構難しいので考えて使った方がいいね");
      case 58: return ("ちなみに宝箱にもレアリティがあって、見た目である程度分かるはずだよ");
      case 59: return ("ミミックの出現率も弱いカギほど高まるから良い宝箱を見つけたら強いカギを使うといいかもね");

      // 戦闘開始
      case 60: return ("どうやら敵と遭遇したようだね");
      case 61: return ("攻撃は右下の剣のマークのボタンか本のマークのボタンを触ることで行えるよ");
      case 62: return ("本のマークの方はスキル使用回数が必要になるんで注意してほしい");
      case 63: return ("ピンチになったら移動ボタンを押して移動カーソルを表示して逃げるといいよ");
      case 64: return ("ただし、逃げるに関しては何度も逃げていると逃げにくくなるから注意して");

      case 65: return ("やあ、１階層を突破したんだね");
      case 66: return ("おめでとう！");

      case 67: return ("そしてここが２階層の街です！");
      case 68: return ("ん、１階層の街と同じように見えるのかい？");
      case 69: return ("ふふ、実は全く同じなのさ");
      case 70: return ("街は他の部屋とは違い特別な場所でね、すべての階層に同じように存在し、必ず階層の中心にあるんだ");
      case 71: return ("１階層との唯一の違いは下の階層に移動できるってことだけだね");
      case 72: return ("さて、ここまで来れたってことはだいたいの仕組みは分かったんじゃないかな");
      case 73: return ("ヘルプを見れば細かいことも載ってるから戦略を立てて進めば探索がずっと面白くなるよ");

      case 74: return ("５階層突破おめでとう！");
      case 75: return ("僕が予想してたよりずっと早い到着だよ");
      case 76: return ("これはこの先も期待できそうだね");

      case 77: return ("５階層っていう区切りのいい階層を突破したことで何か変化があると思ってるかな？");
      case 78: return ("その通り、この階層から部屋の地形が変わるんだ");
      case 79: return ("５階層までは平原だったけど、ここからは森林になるよ");
      case 80: return ("地形が変われば部屋の属性、モンスターもガラッと変わるから注意しておいた方がいいね");

      case 81: return ("１０階層突破おめでとう！");
      case 82: return ("そろそろ敵も強くなって来たんじゃないかな");
      case 83: return ("厳しい探索になるかもしれないけれどここからが本番だと思って頑張って！");
      case 84: return ("そういえば、もう気付いているかもしれないけれど、敵は依代がいなければその時間を停止するんだ");
      case 85: return ("睡眠なんかを敵にかけて部屋を出て、再びその部屋に行けば眠ったままの敵と戦えるってわけ");
      case 86: return ("これは「挑む者」にとってのアドバンテージなので上手く使ってほしいな");

      case 87: return ("もう２５階層まで来ちゃったんだね");
      case 88: return ("ちょっと驚くべきペースだよ、やるね！");
      case 89: return ("この階層のボスはちょっと特別なので注意が必要だよ");
      case 90: return ("詳細は言えないけどかなり強いよ");
      case 91: return ("ここまで順調に来ていたとしてもかなり手こずるんじゃないかな");


      case 92: return ("や、特別なボスを倒したんだね、お見事！");
      case 93: return ("どうだったかな、戦略次第ではあっさり倒せちゃうこともあるみたいだけど");
      case 94: return ("まあ、こんな感じで５０とか７５とかキリの良い階層で特別なボスが出てくるよ");

      case 95: return ("それじゃ、この後も頑張ってね！");

      case 96: return ("５０階層突破おめでとー！");
      case 97: return ("ついにここまで来ちゃったね");
      case 98: return ("これで全地形を踏破したことになるよ");
      case 99: return ("ここから先は入ってみるまで地形が分からないんだ");
      case 100: return ("かなり厳しくなるね");
      case 101: return ("とはいえ、ここまで来た君ならきっと大丈夫");
      case 102: return ("がんばって！");

      case 103: return ("７５階層突破おめでとー！");
      case 104: return ("ここまで来るとマップもかなり広くなってるしかなりきつかったよね");
      case 105: return ("でもキミなら誰も見たことがない高みまで登れるんじゃないかと期待しているんだ");
      case 106: return ("うん、とりあえずは１００階層を目標にするといいかも");

      case 107: return ("おめでとう！");
      case 108: return ("ついに１００階層を突破したね");
      case 109: return ("素晴らしいよ");
      case 110: return ("ここまで来れた「挑む者」は何十年ぶりだろう");
      case 111: return ("しかも僕は君が結構気に入ったよ");
      case 112: return ("そこで、僕自身の依代、「管理者」をプレゼントしよう");

      case 113: return ("ふふ、僕はこの塔の管理者だったのです！");
      case 114: return ("そう、塔の製作者に作られたんだ");

      case 115: return ("この依代は気に入った「挑む者」にだけ渡す僕の分身だよ");

      case 116: return ("大事に使ってね");
      case 117: return ("ここから先は僕の範疇外でね、本当にどこまで行けるのか分からない");
      case 118: return ("「挑む者」としてはここから先が本当の挑戦になるね");
      case 119: return ("あ、そうだ、１２０階層で小さな塔の上級が解放されるよ");
      case 120: return ("上級はとんでもないきつさだけどね");
      case 121: return ("じゃあ、この先も元気で頑張ってね！");
      case 122: return ("依代が砕けてしまったみたいだね");
      case 123: return ("依代が無くなっても強化状態はリセットされないからまた入手すれば同じ強さで使えるんだ");
      case 124: return ("依代はあくまで依代であって強化しているのは魂だからね");
      case 125: return ("ただし一度砕けると街に戻るまでは使えないのでそこだけは注意だね");
      case 126: return ("どうしても必要な依代ならチケットを使ってみてね");

      case 127: return ("ボス部屋を見つけたみたいだね");
      case 128: return ("ボスは通常の２倍近くのＨＰを持っている上に、ＬＶも高いんだ");
      case 129: return ("危なくなったら逃げることも大事だよ");
      case 130: return ("それじゃ、ファイト！");

      // Index order does not follow floor order. The speeches for floors 15, 20, 30, 45, 80 and
      // 120, at 131–173, come after the floor-100 block at 107–121.
      case 131: return ("１５階層突破おめでとー！");
      case 132: return ("なんとこの階層からは新たな機能が解放されます！");
      case 133: return ("それは「修行」です");
      case 134: return ("これは階層の攻略に必要のない依代を修行させることで魂石を消費せずに強化できる機能なんだ");
      case 135: return ("依代の数が増えてくると強化するのも大変だからね");
      case 136: return ("上手く使えば、今まで使っていなかった依代も戦力に出来るかもしれないよ");
      case 137: return ("ここが修行部屋だよ");
      case 138: return ("依代に触れれば修行を開始出来るよ");
      case 139: return ("パーティーに編成中の依代は修行できないし、修行中の依代は強化や編成もできないんだ");
      case 140: return ("階層を解放すると修行が進むから次の階層に進んだら確認するといいよ");
      case 141: return ("修行での強化回数は修行中の依代に触れれば確認できるよ");
      case 142: return ("あと、修行での強化回数は実績には含まれないので注意してね");

      case 143: return ("２０階層突破おめでとー！");
      case 144: return ("この階層からまた新たな機能が解放されます！");
      case 145: return ("それは「アビリティ変更」です");
      case 146: return ("その名の通り、依代のアビリティを変更する機能だよ");
      case 147: return ("修行に追加されているから確認してね");
      case 148: return ("変更はカギを消費してランダムだからちょっとギャンブル性が高いから注意してね");
      case 149: return ("もちろん強力なカギの方が良いアビリティが付きやすいよ");
      case 150: return ("これでますます依代のカスタマイズの幅が広がるね！");

      case 151: return ("３０階層突破おめでとー！");
      case 152: return ("この階層からまた新たな機能が解放されます！");
      case 153: return ("それは「依代初期化」です");
      case 154: return ("これは魂石を消費して依代をまっさらな状態に戻す機能だよ");
      case 155: return ("修行に追加されているから確認してね");
      case 156: return ("強化を失敗したなーって思ってる依代はこの機能を使うといいね");
      case 157: return ("一応ボーナスとして能力の一部を引き継げるけどそれほど大きなものじゃないよ");

      case 158: return ("４５階層突破おめでとー！");
      case 159: return ("この階層からは特別な塔である「小さな塔」に挑戦できます！");
      case 160: return ("これは５階層までしかない本当に小さな塔なんだ");
      case 161: return ("ただし塔は一度外に出ると再び１階層からの挑戦になるんだ");
      case 162: return ("つまり頂上まで一気に踏破する必要があるってこと");
      case 163: return ("通常の階層とはけた違いの難しさなんで、覚悟を決めて挑戦してね");
      case 164: return ("突破すると修行も進むしカギや魂石ももらえるよ");
      case 165: return ("でも途中でリタイヤしても何もないからね、がんばって！");

      case 166: return ("８０階層突破おめでとー！");
      case 167: return ("この階層からは「小さな塔」の中級に挑戦できます！");
      case 168: return ("まあ初級が難しくなっただけなんだけどね");
      case 169: return ("だいたい、初級の倍ぐらいの強さだね");

      case 170: return ("１２０階層突破おめでとー！");
      case 171: return ("ついに最後のコンテンツである「小さな塔」の上級に挑戦できます！");
      case 172: return ("薄々分かっているかもしれないけれど、ものすっごく難しいよ");
      case 173: return ("敵の強さは平均で３００階層相当だから、挑戦するなら全滅する覚悟はしておいてね");
    }
    // Indices outside 0–173 return string.Empty.
    return (string.Empty);
  }

  //すきま知識
  public string get_chips_text(int no) {
    // Returns a short tip or remark for index 0–62. Many tips span two consecutive indices, a
    // statement and its follow-up, such as 2–3 and 4–5. Others are single lines, such as 6 and 11,
    // or runs of three, such as 41–43 and 48–50. A tip chosen by its first index may therefore
    // need the indices after it to be complete.
    switch (no) {
      case 0: return ("お帰りー");
      case 1: return ("どうだった？楽しかった？");
      case 2: return ("ちゃんとINTの強化はしてるかな？");
      case 3: return ("INTが低いと属性攻撃で即死なんてことになるから注意だよ");

      case 4: return ("ちゃんとHPの強化はしてるかな？");
      case 5: return ("HPが低いとクリティカルで即死なんてことになるから注意だよ");
      case 6: return ("ミミックはATが高いから体力の少ない依代は注意が必要だよ");
      case 7: return ("チケットは右上のプレゼントＢＯＸに時々送られてくるよ");
      case 8: return ("他の手段で入手するのは結構大変だから大事に使おうね");
      case 9: return ("新しく手に入れたスキルは試してみてるかな？");
      case 10: return ("能力低下系のスキルは工夫次第で探索がぐっと楽になるよ");
      case 11: return ("実績の報酬はちゃんと受け取っているかな？");
      case 12: return ("一部の敵を除いてモンスターには必ず弱点があるよ");
      case 13: return ("弱点は特別なスキルを使うと調べることが出来るんだ");
      case 14: return ("罠の解除に失敗すると依代が砕けてしまうことがあるんだ");
      case 15: return ("心配なら避けるか耐えるのをお勧めするよ");

      case 16: return ("上の階層に進むにつれていろんな機能が解放されていくよ");
      case 17: return ("階層が高くなるとMAPの広さも広くなるから注意してね");
      case 18: return ("あんまり広くなると探索も大変だから中断機能を使ってみてね");
      case 19: return ("セーブは自動的にされるから安心していいよ");
      case 20: return ("ただ、塔の中では中断セーブ機能を使わないと保存されないから注意！");
      case 21: return ("余ったスキルの書は魂石交換でリサイクル！");
      case 22: return ("セーフエリアやボス部屋は街の近くにはないんだ");
      case 23: return ("だから序盤は外側から探索すると楽だと思うよ");
      case 24: return ("あまり「逃げる」を多用していると必要な時に失敗しちゃうから注意だよ");
      case 25: return ("博士のがっつり強化は唯一スキル使用回数の上限を突破する手段なんだ");
      case 26: return ("とはいえ、リスクが高いからご利用は計画的に！");
      case 27: return ("完全踏破で階層をクリアすると報酬が倍になるんだ");
      case 28: return ("余裕があったら積極的に狙ってみてね");

      case 29: return ("依代は目的は持ってないけど別に意識がないわけじゃないんだ");
      case 30: return ("君に絶対に逆らわない忠実な家来ってとこかな");
      case 31: return ("使える依代がなくなってしまったら僕からいくつか支給するよ");
      case 32: return ("まあ引き換えに色々と頂くけどね");
      case 33: return ("依代の体はいくつでも入手できるけど、その魂は常に君とともにあるのさ");
      case 34: return ("無限の塔の頂きには街より大きな魂石があると言われてるんだ");
      case 35: return ("誰も見たことないんだけどね");
      case 36: return ("属性攻撃は強力だけど相手のINTに依存しているものが多いんだ");
      case 37: return ("一時的にINTを下げるスキルを試してみるといいかもね");
      case 38: return ("探索が進めばセーフエリアでの回復まで計算に入れた構成を考えるといいね");
      case 39: return ("探索は難しい！");
      case 40: return ("でもだからこそ挑戦する価値があるのさ");
      case 41: return ("雷、氷、爆発のスキルは強化属性と呼ばれるものなんだ");
      case 42: return ("属性を意識した構成にするとかなり強力だよ");
      case 43: return ("ただ敵が耐性を持っているとより弱くなるけどね");
      case 44: return ("探索中は依代のカスタマイズは出来ないんだ");
      case 45: return ("すべての準備を整えて探索に行くようにね");
      case 46: return ("依代の強化は必要なコストが多いものからあげていくと楽だよ");
      case 47: return ("苦手なものを後回しにすると取り返しがつかなくなるかも");
      case 48: return ("序盤は全ての依代を均等に強化していると厳しくなるかもね");
      case 49: return ("主力を６～７人に絞っておくといいかも");
      case 50: return ("もちろん下の階層で魂石を稼げば問題ないけどね");
      case 51: return ("敵が強すぎると感じたら下の階層で魂石を集めるといいよ");
      case 52: return ("いらない書を魂石交換すれば強化はそれほど大変じゃないはずだよ");
      case 53: return ("敵を倒すとその敵が使っているスキルの書を落とすことがあるんだ");
      case 54: return ("かなり低い確率なんで欲しいスキルを狙うのは難しいけどね");
      case 55: return ("フロアボスは探索に入るたびに違うんだ");
      case 56: return ("余りにも強いボスだったら一度街に帰るのもありだね");
      case 57: return ("一発クリアの実績がつかないけど全滅よりはいいものね");
      case 58: return ("依代は女性のものしか存在しないんだ");
      case 59: return ("え、女性ばかりの理由？");
      case 60: return ("んー、たぶん塔の製作者の趣味なんじゃないかな");
      case 61: return ("依代にはモデルとなった人間がいるんだ");
      case 62: return ("何百年も前の人間だけどね");
    }
    // Indices outside 0–62 return string.Empty.
    return (string.Empty);
  }
}
