/*
 * Button that cycles the skill sort order. Each click plays a sound and advances
 * guild.skill_sort_type through 0 to 3, wrapping at 4. It then clears and rebuilds the skill list
 * in SkillGet mode and refreshes the page.
 */
using UnityEngine;

public class skill_sort : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(SEList.CH_SELECT);
        GameSystem.guild.skill_sort_type++;
        if (GameSystem.guild.skill_sort_type >= 4)
        {
            GameSystem.guild.skill_sort_type = 0;
        }
        GameSystem.ListObj.GetComponent<List>().ListOff();
        GameSystem.ListObj.GetComponent<List>().make_SkillBox("SkillGet", false);
        GameSystem.ListObj.GetComponent<List>().page_update();
    }
}
