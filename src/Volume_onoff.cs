/*
 * Toggles a switch by sliding its parent horizontally through MoveEnshutsu, tracking the state in
 * now_on_flg; on and off return early when already in that state.
 */
using UnityEngine;

public class Volume_onoff : MonoBehaviour {
	
	bool now_on_flg;
	

	void Start () {
	
	}
	
    
    
    
	void Update () {
		
	}
	
	void OnMouseDown()
	{//ボタンを押したとき　現在のステータスに寄って存在者を動かす
		if (now_on_flg)//onなら
			off();
		else
			on();
			
	}
	public void on()
	{
		if(now_on_flg)//もともとオンだったとき
			return;
		transform.parent.GetComponent<MoveEnshutsu>().move(transform.parent.gameObject, 5.65f,1.5f , 0.5f ,af1);
		now_on_flg = true;
	}
		
		
	public void off()
	{
		if(!now_on_flg)//もともとオフだったとき
			return;
		transform.parent.GetComponent<MoveEnshutsu>().move(transform.parent.gameObject, 1.5f,5.65f, 0.5f ,af1);
		now_on_flg = false;
			
		
		
	}
	void af1()
	{
		
	}
}
