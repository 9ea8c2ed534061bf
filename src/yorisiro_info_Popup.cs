/*
 * Click target bound to a character number through set. When a number is set, a click destroys any
 * existing yorisiro_info_pop_up and creates a new one from the prefab at z -5. It fills the new
 * popup's image, info and back sprites for that character, loading the large image on first use.
 */
using UnityEngine;

public class yorisiro_info_Popup : MonoBehaviour {
    /// <summary>
    /// -1 means no character is bound, and clicks are ignored.
    /// </summary>
    public int c_no = -1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        if (c_no == -1)
        {
            return;
        }
        create_yorisiro_info();
    }

    private void create_yorisiro_info()
    {

        if (GameObject.Find("yorisiro_info_pop_up") != null)
        {
            Destroy(GameObject.Find("yorisiro_info_pop_up"));
        }


        Quaternion quaternion = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);



        //位置
        Vector3 vector = new Vector3(0.0f, 0.0f, -5.0f);

        //作製するプレファブを追加
        GameObject prefab = Resources.Load("Infinity/prefab/yorisiro_info_pop_up") as GameObject;
        GameObject panel_obj = Instantiate(prefab, vector, quaternion) as GameObject;
        // This name lets the next click find and replace this popup.
        panel_obj.name = "yorisiro_info_pop_up";







        // The large image is loaded only when its slot is still null.
        if (StaticData_Resource.Yorishiro_BIG_Image[c_no] == null)
        {
            StaticData_Resource.LoadYorishiroBig(c_no);
        }

        //パネル一覧作製
        panel_obj.transform.Find("image").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_BIG_Image[c_no]; ;
        panel_obj.transform.Find("info").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.Yorishiro_info_Image[c_no];
        // Card back is chosen from the element in the character's base table entry.
        panel_obj.transform.Find("back").GetComponent<SpriteRenderer>().sprite = StaticData_Resource.get_CardBack(TableData.MemberBaseTable[c_no].Param.Element, (CHARACTOR_NO)c_no);
    }




    public void set(int no)
    {
        c_no = no;
    }

}
