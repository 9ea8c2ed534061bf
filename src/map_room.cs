/*
 * Draws one cell of the tower map from GameSystem.Tower.room[x,y]. set stores the coordinates and
 * resets every child overlay to a default. It then turns on the fog cover, the current-position
 * highlight, the connecting bars, the background, the element icons and the object icons that the
 * cell's RoomObjectType calls for. A cell of type -1 ends with everything hidden by all_hyde, and
 * its neighbours drop the bar facing it. The Tower data is only read here.
 */
using UnityEngine;
using UnityEngine.UI;

public class map_room : MonoBehaviour
{
    // x,y の位置にある表示パーツ
    public int x;
    /// <summary>
    /// x and y index Tower.room directly, so they must lie within 0..X_NUM-1 and 0..Y_NUM-1.
    /// </summary>
    public int y;

    // 表示するデータを作る
    public void set( int px, int py ) {

        // 座標
        x = px;
        y = py;

        // デバックモードの場合
        if ( GameSystem.debug_mode )
        {
            // In debug mode the fog cover is hidden whatever hydeflg holds.
            transform.FindChild("hyde_back").gameObject.SetActive(false);
        }
        else
        {
            // 踏んでいない場合
            if (GameSystem.Tower.room[x, y].hydeflg)
            {
                transform.FindChild("hyde_back").gameObject.SetActive(true);
            }
            else
            {
                transform.FindChild("hyde_back").gameObject.SetActive(false);
            }
        }

        // Every overlay's visibility is put in a known state first, so nothing shown by an earlier
        // set call carries over; later steps only switch items on or off from here.
        transform.FindChild("bar_up").gameObject.SetActive(true);
        transform.FindChild("bar_down").gameObject.SetActive(true);
        transform.FindChild("bar_right").gameObject.SetActive(true);
        transform.FindChild("bar_left").gameObject.SetActive(true);
        transform.FindChild("boss").gameObject.SetActive(false);
        transform.FindChild("image_box").gameObject.SetActive(false);
        transform.FindChild("image_enemy0").gameObject.SetActive(false);
        transform.FindChild("image_enemy1").gameObject.SetActive(false);
        transform.FindChild("image_enemy2").gameObject.SetActive(false);
        transform.FindChild("image_safe").gameObject.SetActive(false);
        transform.FindChild("image_up").gameObject.SetActive(false);
        transform.FindChild("image_el1").gameObject.SetActive(false);
        transform.FindChild("image_el2").gameObject.SetActive(false);
        transform.FindChild("image_trap").gameObject.SetActive(false);

        // backselect marks the cell at the party's current position.
        if ( GameSystem.Tower.Now_X == x && GameSystem.Tower.Now_Y == y )
        {
            transform.FindChild("backselect").gameObject.SetActive(true);
        }
        else
        {
            transform.FindChild("backselect").gameObject.SetActive(false);
        }


        // Bars on the outer edge are removed: x 0 loses the left bar, the last column loses the
        // right, y 0 loses the top and the last row loses the bottom.
        if ( x == 0 ) {
            transform.FindChild("bar_left").gameObject.SetActive(false);
        }

        if ( y == 0 ) {
            transform.FindChild("bar_up").gameObject.SetActive(false);
        }

        if ( x == GameSystem.Tower.X_NUM-1 ) {
            transform.FindChild("bar_right").gameObject.SetActive(false);
        }

        if ( y == GameSystem.Tower.Y_NUM-1 ) {
            transform.FindChild("bar_down").gameObject.SetActive(false);
        }

        // A bar is also removed when the neighbour on that side has RoomObjectType -1. The bounds
        // test runs first and && stops there, so at x 0 room[-1,y] is never read.
        if ( (x-1) >= 0 && GameSystem.Tower.room[x-1,y].RoomObjectType == -1 ) {
            transform.FindChild("bar_left").gameObject.SetActive(false);
        }

        if ( (y-1) >= 0 && GameSystem.Tower.room[x,y-1].RoomObjectType == -1 ) {
            transform.FindChild("bar_up").gameObject.SetActive(false);
        }

        if ( (x+1) <= GameSystem.Tower.X_NUM-1 && GameSystem.Tower.room[x+1,y].RoomObjectType == -1 ) {
            transform.FindChild("bar_right").gameObject.SetActive(false);
        }

        if ( (y+1) <= GameSystem.Tower.Y_NUM-1 && GameSystem.Tower.room[x,y+1].RoomObjectType == -1 ) {
            transform.FindChild("bar_down").gameObject.SetActive(false);
        }

        this.GetComponent<SpriteRenderer> ().enabled = true;
        this.GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.RoomBack_Image[GameSystem.Tower.room[x,y].RoomBack];

        // 部屋の属性１はあるはず
        {
            transform.FindChild("image_el1").gameObject.SetActive(true);
            transform.FindChild("image_el1").gameObject.GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.RoomElement_Image[GameSystem.Tower.room[x,y].RoomElement1];

            // A RoomElement2 of 4 leaves the second element icon hidden; any other value indexes
            // RoomElement_Image like RoomElement1.
            if ( GameSystem.Tower.room[x, y].RoomElement2 == 4 )
            {
                transform.FindChild("image_el2").gameObject.SetActive(false);
            }
            else
            {
                transform.FindChild("image_el2").gameObject.SetActive(true);
                transform.FindChild("image_el2").gameObject.GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.RoomElement_Image[GameSystem.Tower.room[x,y].RoomElement2];
            }
        }

        // Type 7 gets the boss mark here and then shares the box and enemy drawing of type 0
        // below.
        if ( GameSystem.Tower.room[x,y].RoomObjectType == 7 ) {
            transform.FindChild("boss").gameObject.SetActive(true);
        }

        switch (GameSystem.Tower.room[x,y].RoomObjectType) {
        case -1:
            // all_hyde also clears hyde_back, the bars and backselect set above, so a -1 cell
            // shows neither fog cover nor highlight.
            all_hyde();
            break;
        case 0:
        case 7:
            // For types 0 and 7, a BoxRank of -1 leaves the box icon off; any other value indexes
            // BOX_Image.
            if (GameSystem.Tower.room[x,y].BoxRank != -1)
            {
                transform.FindChild("image_box").gameObject.SetActive(true);
                transform.FindChild("image_box").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.BOX_Image[GameSystem.Tower.room[x,y].BoxRank];
            }

            for ( int i=0; i < 3; i++) {
                // Each enemy slot is checked on its own, so an empty slot between filled ones
                // leaves its icon off.
                if ( GameSystem.Tower.room[x,y].Enemy[i] != null ) {
                    transform.FindChild("image_enemy"+i).gameObject.SetActive(true);

                    // Enemy sprites are loaded on demand. A null cache entry calls LoadEnemyImage
                    // for that enemy number before the same entry is read.
                    if ( StaticData_Resource.Enemy_Image[GameSystem.Tower.room[x,y].Enemy[i].BaseParam.Param.No.no] == null ) {
                        StaticData_Resource.LoadEnemyImage(GameSystem.Tower.room[x,y].Enemy[i].BaseParam.Param.No.no);
                    }

                    transform.FindChild("image_enemy"+i).gameObject.GetComponent<SpriteRenderer> ().sprite = StaticData_Resource.Enemy_Image[GameSystem.Tower.room[x,y].Enemy[i].BaseParam.Param.No.no];
                }
            }

            // Layout depends on RoomEnemyNum, not on which slots are filled.
            if ( GameSystem.Tower.RoomEnemyNum(x, y) == 1) {
                transform.FindChild("image_enemy0").localPosition = new Vector3(0, 0, 0);
            }

            if ( GameSystem.Tower.RoomEnemyNum(x, y) == 2) {
                transform.FindChild("image_enemy0").localPosition = new Vector3(-2, 0, 0);
                transform.FindChild("image_enemy1").localPosition = new Vector3(2, 0, 0);
                // With two enemies, slot 2's icon takes the spot of the empty slot. If slots 1 and
                // 2 are filled, slot 2 goes to x -2; if slots 0 and 2 are filled, it goes to x 2.
                if ( GameSystem.Tower.room[x, y].Enemy[2] != null ) {
                    if ( GameSystem.Tower.room[x, y].Enemy[0] == null ) {
                        transform.FindChild("image_enemy2").localPosition = new Vector3(-2, 0, 0);
                    }
                    else {
                        transform.FindChild("image_enemy2").localPosition = new Vector3(2, 0, 0);
                    }
                }
            }

            if ( GameSystem.Tower.RoomEnemyNum(x, y) == 3) {
                // Three enemies are drawn at 1.2 scale, with slot 0 centred and slots 1 and 2 at x
                // -2.5 and 2.5.
                transform.FindChild("image_enemy0").transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);
                transform.FindChild("image_enemy1").transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);
                transform.FindChild("image_enemy2").transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);
                transform.FindChild("image_enemy0").localPosition = new Vector3(0, 0, 0);
                transform.FindChild("image_enemy1").localPosition = new Vector3(-2.5f, 0, 0);
                transform.FindChild("image_enemy2").localPosition = new Vector3(2.5f, 0, 0);

            }

            break;
        case 3:
            transform.FindChild("image_up").gameObject.SetActive(true);
            break;
        case 2: 
            transform.FindChild("image_box").gameObject.SetActive(true);
            transform.FindChild("image_box").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.BOX_Image[GameSystem.Tower.room[x,y].BoxRank];
            break;
        case 4:
            transform.FindChild("image_safe").gameObject.SetActive(true);
            break;
        case 1:
            // A type 1 cell shows the trap icon only when its SubType is 0.
            if ( GameSystem.Tower.room[x,y].SubType == 0 ) {
                transform.FindChild("image_trap").gameObject.SetActive(true);
            }
            break;
        // Type 5 and any unlisted type add no object icon.
        case 5:
            break;
        default:
            break;
        }

        // The name joins x and y as digits; for example, x 3 and y 5 give room35.
        this.name = "room"+x+y;
    }

    // 霧で見えない状態
    private void all_hyde() {

        // Hides the cell's own background sprite as well as every child overlay that set manages.
        this.GetComponent<SpriteRenderer> ().enabled = false;
        transform.FindChild("hyde_back").gameObject.SetActive(false);
        transform.FindChild("bar_up").gameObject.SetActive(false);
        transform.FindChild("bar_down").gameObject.SetActive(false);
        transform.FindChild("bar_right").gameObject.SetActive(false);
        transform.FindChild("bar_left").gameObject.SetActive(false);
        transform.FindChild("boss").gameObject.SetActive(false);
        transform.FindChild("image_box").gameObject.SetActive(false);
        transform.FindChild("image_enemy0").gameObject.SetActive(false);
        transform.FindChild("image_enemy1").gameObject.SetActive(false);
        transform.FindChild("image_enemy2").gameObject.SetActive(false);
        transform.FindChild("image_safe").gameObject.SetActive(false);
        transform.FindChild("image_up").gameObject.SetActive(false);
        transform.FindChild("image_el1").gameObject.SetActive(false);
        transform.FindChild("image_el2").gameObject.SetActive(false);
        transform.FindChild("image_trap").gameObject.SetActive(false);
        transform.FindChild("backselect").gameObject.SetActive(false);
    }


    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }
}
