using UnityEngine;

public class PopMessage : MonoBehaviour {

	int counter = 30;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Counts Update calls, so lifetime depends on frame rate, not seconds.
		counter -= 1;
		this.transform.localPosition += new Vector3(0, Random.Range(0.006f, 0.02f), 0);
		this.gameObject.GetComponent<string_data>().color -= new Color(0f, 0f, 0f, (5/255.0f)*0.04f);

		if (counter <= 0)
			Destroy(this.gameObject);
	}
}
