/*
 * Sizes an HP bar: a front bar's x scale is current over maximum HP times 1.6, so 50 of 100 gives
 * 0.8, while a back bar stays 1.6 wide.
 */
using UnityEngine;

public class CharaFrame_Party2_HP : MonoBehaviour {

	public GameObject target;

	public void hp_update(int basehp,int battlehp){

		if(target == null){
			return ;
			}

		if(FrontFlg == true){
			transform.localScale = new Vector3(((float)battlehp/(float)basehp) * 1.6f,1.3f,1);
			}
		else{
		transform.localScale = new Vector3(1.6f,1.3f,1);
			}
		}

	public bool FrontFlg;

	void Awake () {
		target = transform.parent.gameObject;
		}
	void Start () {

		}
	void Update () {

		}
}
