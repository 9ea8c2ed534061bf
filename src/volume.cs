/*
 * Keeps one mixer channel's volume as an integer clamped to -80..20. It writes that value to the
 * AudioMixer parameter named TargetVolume_Name and shows it on the child TextMesh after the text
 * prefix.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class volume : MonoBehaviour {

	public AudioMixer mixer;
	public string TargetVolume_Name;
	public int volume_num;
	public string text;
	
	public int max;
	public int min;
	
	public void set_volume(int set_num){
		
		volume_num = set_num;
		// Clamps the value: for example, 25 becomes 20 and -90 becomes -80. Unlike add_volume,
		// this plays no sound.
		if(volume_num > 20){
			volume_num = 20;
		}else if(volume_num < -80){
			volume_num = -80;
		}
		
		mixer.SetFloat(TargetVolume_Name,volume_num);
		
		update_text();
	}
	
	public void add_volume(int add_num){
		
		volume_num += add_num;
		
		if(volume_num > 20){
			volume_num = 20;
		}else if(volume_num < -80){
			volume_num = -80;
		}
		
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(2);
		
		mixer.SetFloat(TargetVolume_Name,volume_num);
		
		update_text();
	}
	
	public void update_text(){
		// D3 pads the number to three digits: 5 shows as 005 and -8 as -008.
		transform.FindChild("text").GetComponent<TextMesh>().text = text + volume_num.ToString("D3");
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
