/*
 * Plays sound effects by spawning an "se" prefab under this object and filling it from
 * StaticData_Resource's cache, loading on first use, with a volume taken from volume_table.
 */
using UnityEngine;

public class SE_manager : MonoBehaviour {

	// ボリュームコンバート用。マジックナンバー禁止。
	public float[] volume_table;
	public int volume = 3;

	// Use this for initialization
	void Awake () {
		// Index i maps to volume 0.1 * i, so volume 3 gives 0.3; volume must stay in 0 to 9 or the
		// lookup in create_se goes out of range.
		volume_table = new float[10];
		for (int i = 0; i < 10; i++)
			volume_table[i] = 0.1f * i;
	}


	public void volume_set(int v) {
		volume = v;
	}
	
	
	public void create_se(int aud, bool ef_flg) {
		Quaternion quat;
		quat.x = 0;
		quat.y = 0;
		quat.z = 0;
		quat.w = 0;

		GameObject obj = Resources.Load("Common/prefab/se") as GameObject;
		GameObject child = Instantiate (obj, new Vector3(0, 0, 0), quat) as GameObject;
		child.transform.parent = this.transform;

		if (ef_flg == true) {
			if (StaticData_Resource.Effect_Sound[aud] == null)
				StaticData_Resource.LoadSE(aud, ef_flg);
			// Effect sounds are passed aud + 1000 as their id, so 5 becomes 1005.
			child.GetComponent<audio>().set(aud + 1000, StaticData_Resource.Effect_Sound[aud], volume_table[volume]);
		}
		else {
			if (StaticData_Resource.SE[aud] == null)
				StaticData_Resource.LoadSE(aud);
			child.GetComponent<audio>().set(aud, StaticData_Resource.SE[aud], volume_table[volume]);
		}
	}


	public void play_se(int aud_no, bool ef_flg) {
		create_se(aud_no, ef_flg);
	}
	
	
	
	void Start () {
		volume_set(volume);
	}
	
	void Update () {

	}
}
