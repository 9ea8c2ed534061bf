/*
 * Shows the event text for the room the party stands in. init reads the current room's SubType and
 * fetches two or three lines from the trap message table by fixed ids. It opens an info popup with
 * those lines, then asks RoomSystem for the choice prompt numbered the same as that SubType. A
 * room whose SubType is not 1 to 9 gets no popup and no prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventSystem : MonoBehaviour
{
    // gui_eventをリロード
    public void init() {
		// ゴヲンが落ちてきた場合
		if ( GameSystem.Tower.Now_Room().SubType == 1 ) {


			// In every branch both trailing arguments of get_trap_msg are empty strings; only the
			// message id differs.
			string message_line1 = GameSystem.jtext.get_trap_msg( 2, string.Empty, string.Empty );
			// Id 4 serves as the second line for SubTypes 1, 2, 7 and 8.
			string message_line2 = GameSystem.jtext.get_trap_msg( 4, string.Empty, string.Empty );
			// create_popup_info takes five lines, and unused ones are passed string.Empty.
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			// In every branch the prompt number passed is the same value as the SubType just
			// tested.
			RoomSystem.create_select_msg( 1 );
		}
		// 毒沼に踏み込んだ場合
		else if ( GameSystem.Tower.Now_Room().SubType == 2 ) {

			string message_line1 = GameSystem.jtext.get_trap_msg( 3, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 4, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 2 );
		}
		// 試練の小部屋
		else if ( GameSystem.Tower.Now_Room().SubType == 6 ) {

			// SubType 6 is tested before 3, but the tests are mutually exclusive, so their order
			// changes nothing.
			string message_line1 = GameSystem.jtext.get_trap_msg( 12, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 13, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 6 );
		}
		// 試練の声部屋
		else if ( GameSystem.Tower.Now_Room().SubType == 3 ) {

			string message_line1 = GameSystem.jtext.get_trap_msg( 14, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 15, string.Empty, string.Empty );
			// SubType 3 is the only branch that fills a third popup line.
			string message_line3 = GameSystem.jtext.get_trap_msg( 16, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, message_line3, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 3 );
		}
		// 黒い影の部屋
		else if ( GameSystem.Tower.Now_Room().SubType == 4 ) {

			string message_line1 = GameSystem.jtext.get_trap_msg( 26, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 27, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 4 );
		}
		// 冒険者の声
		else if ( GameSystem.Tower.Now_Room().SubType == 5 ) {

			string message_line1 = GameSystem.jtext.get_trap_msg( 35, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 36, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 5 );
		}
		// 石の箱部屋
		else if ( GameSystem.Tower.Now_Room().SubType == 7 ) {

			string message_line1 = GameSystem.jtext.get_trap_msg( 47, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 4, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 7 );
		}
		// 神の闇部屋
		else if ( GameSystem.Tower.Now_Room().SubType == 8 ) {

			string message_line1 = GameSystem.jtext.get_trap_msg( 48, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 4, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 8 );
		}
		// 冒険者の声部屋（実際の画面）
		else if ( GameSystem.Tower.Now_Room().SubType == 9 ) {

			// Reaching this branch has called Now_Room() nine times, once per test.
			string message_line1 = GameSystem.jtext.get_trap_msg( 35, string.Empty, string.Empty );
			string message_line2 = GameSystem.jtext.get_trap_msg( 54, string.Empty, string.Empty );
			StaticData_Common.create_popup_info( message_line1, message_line2, string.Empty, string.Empty, string.Empty );
			RoomSystem.create_select_msg( 9 );
		}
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
