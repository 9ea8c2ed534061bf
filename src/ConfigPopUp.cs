using UnityEngine;

/// <summary>
/// Popup for the sound settings, whose volume values are copied into Userdata and saved.
/// </summary>
public class ConfigPopUp : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Saves every time the popup is disabled, so closing it persists the settings.
	/// </summary>
	void OnDisable()
	{
		
		configUpdate ();
	}

	/// <summary>
	/// Save_Config also writes the current LogWait, so changes from LogWaitUpDown are saved here
	/// too.
	/// </summary>
	public void configUpdate(){
		
		Userdata.BGM_Volume = transform.FindChild ("Volume/BGM_Volume").GetComponent<volume> ().volume_num;
		Userdata.SE_Volume = transform.FindChild ("Volume/SE_Volume").GetComponent<volume> ().volume_num;
		
		
		Userdata.Save_Config ();
		
	}
	
	

}
