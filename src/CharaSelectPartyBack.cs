using UnityEngine;

public class CharaSelectPartyBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	  // While exploring, the backing shows the current room's image instead of the default sprite.
	  if(GameSystem.tansaku_flg){
		GetComponent<SpriteRenderer>().sprite = StaticData_Resource.RoomBack_Image[GameSystem.Tower.Now_Room ().RoomBack];
		}
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
