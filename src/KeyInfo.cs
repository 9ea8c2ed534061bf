/*
 * Shows the guild's four key counts on four named child labels, each capped at 999 for display and
 * formatted by numeric_changer. Start fills them once; update_set is public so the labels can be
 * refreshed after keys change.
 */
using UnityEngine;

public class KeyInfo : MonoBehaviour {

    /// <summary>
    /// The cap affects only the label: 1234 keys in a slot shows 999 and the stored count stays
    /// 1234.
    /// </summary>
    public void update_set() {
        int tmp;
        tmp = GameSystem.guild.Key[0];
        if (tmp > 999) {
            tmp = 999;
        }
        transform.FindChild("dou_kagi/num").gameObject.GetComponent<string_data>().data
            = GameSystem.jtext.numeric_changer(tmp.ToString());
        tmp = GameSystem.guild.Key[1];
        if (tmp > 999) {
            tmp = 999;
        }
        transform.FindChild("gin_kagi/num").gameObject.GetComponent<string_data>().data
            = GameSystem.jtext.numeric_changer(tmp.ToString());
        tmp = GameSystem.guild.Key[2];
        if (tmp > 999) {
            tmp = 999;
        }
        transform.FindChild("kin_kagi/num").gameObject.GetComponent<string_data>().data
            = GameSystem.jtext.numeric_changer(tmp.ToString());
        tmp = GameSystem.guild.Key[3];
        if (tmp > 999) {
            tmp = 999;
        }
        transform.FindChild("kuro_kagi/num").gameObject.GetComponent<string_data>().data
            = GameSystem.jtext.numeric_changer(tmp.ToString());
    }

	// Use this for initialization
	void Start () {
		update_set ();
	}
	
	// Update is called once per frame
	void Update () {

	}
}
