/*
 * Start button. If suspended data is flagged, a yes/no popup receives gamestart_exe as its
 * callback; otherwise the game starts at once. Starting goes to Town or to the opening scene, then
 * clears the suspended-data flag and exploration mode.
 */
using UnityEngine;

public class GameStart_btn : MonoBehaviour
{
    private void OnMouseDown()
    {
        // 中断データがあったら削除する Popup
        if ( Userdata.load_int( "chudan_data", 0 ) == 1 )
        {
            string head = GameSystem.jtext.get_common_msg( 57, string.Empty, string.Empty );
            string text = GameSystem.jtext.get_common_msg( 58, string.Empty, string.Empty );

            StaticData_Common.Create_Popup_YesNo( head, text, new PopUpYesNo.AFTER_EXE( gamestart_exe ) );
        }
        else
        {
            gamestart_exe();
        }
    }

    private void gamestart_exe()
    {
        // The opening scene is chosen whenever opning_flg is anything other than 1.
        if ( GameSystem.opning_flg == 1 )
        {
            StaticData_Common.fade_sys.scene_change_on( "Town", false );
        }
        else
        {
            StaticData_Common.fade_sys.scene_change_on( "opening", false );
        }

        // 中断データ解除
        Userdata.save_int( "chudan_data", 0 );
        GameSystem.tansaku_flg = false;
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
