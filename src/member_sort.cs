/*
 * Button that cycles the member sort order. Each click plays a sound and advances
 * guild.member_sort_type, wrapping to 0 at SORT_MODE.MAX. It then clears and rebuilds the member
 * list in CharaSelectParty mode and refreshes the page.
 */
using UnityEngine;

public class member_sort : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(SEList.CH_SELECT);
        GameSystem.guild.member_sort_type++;
        if (GameSystem.guild.member_sort_type >= (int)SORT_MODE.MAX)
        {
            GameSystem.guild.member_sort_type = 0;
        }
        GameSystem.ListObj.GetComponent<List>().ListOff();
        GameSystem.ListObj.GetComponent<List>().make_MemberBox("CharaSelectParty");

        GameSystem.ListObj.GetComponent<List>().page_update();

    }
}
