using UnityEngine;

public class PopDamage : MonoBehaviour {

	int counter = 30;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		counter -= 1;
		this.transform.localPosition += new Vector3(0, Random.Range(0.006f, 0.02f), 0);
		// Alpha drops 5/255*0.04 ≈ 0.00078 per frame, about 0.024 over 30 frames.
		this.gameObject.GetComponent<string_data_old>().color -= new Color(0f, 0f, 0f, (5/255.0f)*0.04f);

		if (counter <= 0)
			Destroy(this.gameObject);
	}
}
