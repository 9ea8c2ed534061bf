/*
 * Draws a small 7x7 minimap window centred on the current room. The old cells under the "map"
 * child are destroyed and rebuilt, and cells outside the tower grid are skipped.
 */
using UnityEngine;

public class MapSystem2 : MonoBehaviour {

	public GameObject[ , ] MiniRoom ;

	//マップ更新と初期化、召喚したときに使用する
	public void mini_map_update(){
		// The parent is reset to scale 1 before the children are placed and set to 0.2 afterwards,
		// so the child offsets are laid out in unscaled units.
		transform.FindChild ("map").localScale = new Vector3 (1f, 1f, 1f);
		//子を削除
		foreach(Transform n in transform.FindChild("map")){
			Destroy (n.gameObject);
		}

		//マップ再表示
		MiniRoom = new GameObject[GameSystem.Tower.X_NUM, GameSystem.Tower.Y_NUM];

		for (int i = GameSystem.Tower.Now_X-3; i <= GameSystem.Tower.Now_X+3; i++) {
			for (int j = GameSystem.Tower.Now_Y-3; j <= GameSystem.Tower.Now_Y+3; j++) {
				create_MiniRoom (i, j);
			} 
		}

		transform.FindChild ("map").localScale = new Vector3 (0.2f, 0.2f, 1f);
	}


	// Use this for initialization
	void Start () {
		mini_map_update ();
	}

	// Update is called once per frame
	void Update () {
	
	}

	//MiniRoom作成
	public void create_MiniRoom(int x,int y){
		// Coordinates off the grid return early, which lets the window run past the tower's edges.
		if (x < 0 || x >= GameSystem.Tower.X_NUM) {
			return;
		}
		if (y < 0 || y >= GameSystem.Tower.Y_NUM) {
			return;
		}
		// Positions are relative to the current room, so that room sits at the origin and Now_X+1
		// lands at x=3.
		const float x_size=3;
		const float y_size= -2.5f;
		//ポジション
		Vector3 pos = new Vector3 ((x - GameSystem.Tower.Now_X) * x_size, (y - GameSystem.Tower.Now_Y) * y_size, 0);
		Quaternion qua = new Quaternion (0, 0, 0, 0);
		GameObject obj = (GameObject)Resources.Load ("Infinity/prefab/Room/map_room");
		MiniRoom[x,y] = Instantiate (obj, pos, qua)as GameObject;
		MiniRoom[x,y].transform.SetParent(transform.FindChild("map"));
		MiniRoom[x,y].GetComponent<map_room>().set(x,y);
		// The local position is set again after SetParent, because SetParent keeps the world
		// position by default.
		MiniRoom [x, y].transform.localPosition = pos;

	}
}
