/*
 * Dialogue box for a character event or a chip. set fills LogStore with message lines from the
 * event or chip table and picks the face sprite. Start then finds the four text children and shows
 * the first entry, and each click moves on by one entry. Log wraps one entry over the four text
 * lines. After the last entry, the click plays a sound, runs the event table's exe unless the box
 * shows chips, clears the static event_flg and destroys the box.
 */
using UnityEngine;

public class CharaEventSystem : MonoBehaviour
{
    /// <summary>
    /// Kept by each box, so the table exe is skipped for chip dialogues even while a story box is
    /// open beside one.
    /// </summary>
    public bool chips_flg = false;

    public int event_no;
    /// <summary>
    /// The text area is LINE_NUM lines of LINE_STRING_MAX characters, 56 characters in all.
    /// LogStore keeps up to LogStore_MAX entries.
    /// </summary>
    private int LINE_NUM = 4;
    private GameObject[] line;
    private int now_line;
    private int LINE_STRING_MAX = 14;
    private string[] LogStore;
    private int NowLogStore;
    private int LogStore_MAX = 100;

    /// <summary>
    /// Cleared when a box closes; nothing in this class sets it to true.
    /// </summary>
    public static bool event_flg = false;


    private void OnMouseDown()
    {
        // Reaching NowLogStore means every stored entry has been shown; e.g. with 3 entries, the
        // third click closes the box.
        now_line++;
        if ( now_line >= NowLogStore )
        {
            // se
            GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 1 );

            // イベント実行
            if ( chips_flg == false )TableData.EventTable[event_no].exe( event_no );

            // flg
            event_flg = false;

            // 削除
            Destroy( gameObject );
        }
        // Destroy takes effect at the end of the frame, so this line still runs on the closing
        // click.
        Log( LogStore[now_line] );
    }


    public void Log( string str )
    {
        // Text longer than 56 characters is not wrapped: the first line shows LINE OVER, and the
        // other lines keep their previous text.
        if (str.Length > LINE_STRING_MAX * LINE_NUM )
        {
            line[ 0 ].GetComponent<string_data>().data = "LINE OVER";
            return;
        }


        //--line clear
        for ( int p = 0; p < LINE_NUM; p++ )
        {
            line[ p ].GetComponent<string_data>().data = string.Empty;
        }


        int i = 0;
        while( str.Length > LINE_STRING_MAX * ( i + 1 ) )
        {
            line[ i ].GetComponent<string_data>().data = str.Substring( LINE_STRING_MAX * i, LINE_STRING_MAX );
            i++;
        }
        line[ i ].GetComponent<string_data>().data = str.Substring( LINE_STRING_MAX * i, str.Length - LINE_STRING_MAX * i );
    }

    private void LogStore_Reset()
    {
        for ( int i = 0; i < LogStore_MAX; i++ )
        {
            LogStore[ i ] = string.Empty;
        }
        NowLogStore = 0;
    }

    private void LogStore_Put( string str )
    {
        // Entries beyond LogStore_MAX are dropped without notice.
        if ( NowLogStore >= LogStore_MAX )
        {
            // なんもしない
            return;
        }
        LogStore[ NowLogStore ] = str;
        NowLogStore++;
    }

    /// <summary>
    /// Call this after the box is instantiated and before its Start runs, because Awake leaves the
    /// LogStore entries null and Start logs entry 0.
    /// </summary>
    public void set( int n, bool chip )
    {
        chips_flg = chip;

        event_no = n;

        LogStore_Reset();

        // 文字
        if ( chips_flg == false )
        {
            // The event range includes end_msg_no (start 5 and end 7 give 3 entries). The chip
            // range below takes line_num entries starting at start_line.
            for ( int i = TableData.EventTable[ event_no ].start_msg_no; i <= TableData.EventTable[ event_no ].end_msg_no; i++ )
            {
                LogStore_Put( GameSystem.jtext.get_event_text( i ) );
            }

            transform.FindChild( "chara/face" ).GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Event_Image_Face[ TableData.EventTable[ event_no ].face_type ];
        }
        else
        {
            for ( int i = TableData.ChipsTable[ event_no ].start_line; i < TableData.ChipsTable[ event_no ].start_line + TableData.ChipsTable[ event_no ].line_num; i++ )
            {
                LogStore_Put( GameSystem.jtext.get_chips_text( i ) );
            }

            transform.FindChild( "chara/face" ).GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Event_Image_Face[ TableData.ChipsTable[ event_no ].face_type ];
        }

        // リセット
        now_line = 0;

        // se
        GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( 1 );
    }


    private void Awake()
    {
        LogStore = new string[ LogStore_MAX ];
        line = new GameObject[ LINE_NUM ];
    }

    private void Start()
    {
        line[ 0 ] = transform.FindChild( "text1" ).gameObject;
        line[ 1 ] = transform.FindChild( "text2" ).gameObject;
        line[ 2 ] = transform.FindChild( "text3" ).gameObject;
        line[ 3 ] = transform.FindChild( "text4" ).gameObject;


        // Null
        line[ 0 ].GetComponent<string_data>().data = string.Empty;
        line[ 1 ].GetComponent<string_data>().data = string.Empty;
        line[ 2 ].GetComponent<string_data>().data = string.Empty;
        line[ 3 ].GetComponent<string_data>().data = string.Empty;


        Log( LogStore[ now_line ] );
    }

    private void Update()
    {
    }
}
