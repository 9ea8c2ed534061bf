/*
 * Spends one skill use of the member on the parent card to heal every living member that is in
 * stock or in the party. It then plays the skill's effect and a green number on each visible list
 * card passing the same test, and refreshes the list. With no skill uses left, a tap only plays
 * sound 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class taiki_heal : MonoBehaviour
{
    void OnMouseDown()
    {
        GameObject parent = transform.parent.gameObject;
        // The box number comes from the parent CharaFrame_Party2, and exec reads it again.
        MEMBERBOX_NO boxno = parent.GetComponent<CharaFrame_Party2>().bno;

        if( GameSystem.guild.Member_Box[(int)boxno].Member.BattleParam.skill_num <= 0 ) {
            GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(0);
            return;
        }

        exec();

    }

    void exec() {

        GameObject parent = transform.parent.gameObject;
        MEMBERBOX_NO boxno = parent.GetComponent<CharaFrame_Party2>().bno;

        GameSystem.guild.Member_Box[(int)boxno].Member.BattleParam.skill_num--;
        int skillno = GameSystem.guild.Member_Box[(int)boxno].Member.BattleParam.skill;

        // じゃあ処理します
        float mag = 2.0f;   // 治癒倍率

        // The amount is base_damage times (1 plus Int times 2%), halved and truncated. For
        // example, base_damage 50 and Int 25 give 50 * 1.5 = 75, which becomes 37.
        float plus_hp = TableData.SkillTable[skillno].base_damage 
                            * (1f+GameSystem.guild.Member_Box[(int)boxno].Member.BattleParam.Int() * mag/100.0f);

        plus_hp/=2;

        // All 99 boxes are scanned. Skipped are empty boxes (No.no -1), boxes with no stock that
        // no party slot references, and members at 0 HP or less.
        for( int memi = 0; memi < 99; memi++ ) {
            if ( GameSystem.guild.Member_Box[memi].Member.BaseParam.No.no == -1 ) continue;

            if ( GameSystem.guild.Member_Box[memi].Member_Num <= 0 ) {
                bool check = false;

                for ( int i = 0; i < 4; i++ ) {
                    if ( GameSystem.guild.PartyMember[i].no == memi ) {
                        check = true;
                        break;
                    }
                }

                if ( !check ) continue;
            }

            if ( GameSystem.guild.Member_Box[memi].Member.BattleParam.hp() <= 0 ) continue;

            GameSystem.guild.Member_Box[memi].Member.BattleParam.HP += (int)plus_hp;

            // Healing never raises HP above BaseParam.HP.
            if ( GameSystem.guild.Member_Box[memi].Member.BattleParam.HP > GameSystem.guild.Member_Box[memi].Member.BaseParam.HP ) {
                GameSystem.guild.Member_Box[memi].Member.BattleParam.HP = GameSystem.guild.Member_Box[memi].Member.BaseParam.HP;
            }
        }

        // 回復のエフェクトは
        {
            // yobi counts the cards given an effect so far, so each effect starts 0.1 s after the
            // previous one.
            int yobi = 0;
            for ( int i = 0; i < GameSystem.ListObj.GetComponent<List>().page_chara_max; i++ ) {

                if ( !GameSystem.ListObj.GetComponent<List>().CharaFrame[i].activeSelf ) continue;

                GameObject parent2 = GameSystem.ListObj.GetComponent<List>().CharaFrame[i];
                MEMBERBOX_NO boxno2 = parent2.GetComponent<CharaFrame_Party2>().bno;

                // This pass repeats the heal filter on the visible cards only, so effects appear
                // just on cards whose member was healed.
                if ( GameSystem.guild.Member_Box[boxno2.no].Member.BaseParam.No.no == -1 ) continue;

                if ( GameSystem.guild.Member_Box[boxno2.no].Member_Num <= 0 ) {
                    bool check = false;

                    for ( int j = 0; j < 4; j++ ) {
                        if ( GameSystem.guild.PartyMember[j] == boxno2 ) {
                            check = true;
                            break;
                        }
                    }

                    if ( !check ) continue;
                }

                if ( GameSystem.guild.Member_Box[boxno2.no].Member.BattleParam.hp() <= 0 ) continue;

                StaticData_Common.create_effect_delay( TableData.SkillTable[skillno].effect_no, parent2.transform.position, false, false, 0.1f * yobi );
                yobi++;

                // The popup shows the computed amount, not the HP actually gained after clamping.
                StaticData_Common.create_popup_green( ((int)plus_hp).ToString(), parent2 );                
            }
        }

        // 入院リストを更新
        GameSystem.ListObj.GetComponent<List>().page_update();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
