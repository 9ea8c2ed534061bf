/*
 * Moves a target GameObject toward an end point by a fixed step on every Update, then snaps it
 * exactly to the end and calls a supplied callback once. Callers pick one of three setups:
 * move_speed splits one speed along the straight line, move_frame divides the distance over a
 * frame count, and move slides along x only. Each setup places the object at its start, gives each
 * axis step the sign toward the end, and sets start_flg, which Update polls. Clearing that flag
 * stops the motion before the callback runs.
 */
using UnityEngine;

public class MoveEnshutsu : MonoBehaviour {
	
	public delegate void AFTER_EXE();
	
	public GameObject target_object;
	public bool start_flg;
	public bool end_flg;
	
	public float start_posi_x;
	public float end_posi_x;
	public float start_posi_y;
	public float end_posi_y;
	
	public float speed_x;
	public float speed_y;
	/// <summary>
	/// False only after move, which makes Update ignore speed_y and end_posi_y and leave y
	/// untouched.
	/// </summary>
	bool y_flg;
	/// <summary>
	/// Called directly by Update when the end is reached, so every setup must be given a non-null
	/// callback; Volume_onoff passes an empty method for this.
	/// </summary>
	public AFTER_EXE af_exec;
	
	public void move_speed(GameObject t, float start_x, float end_x, float start_y, float end_y,float speed,AFTER_EXE exec)
	{

		target_object = t;
		start_posi_x = start_x;
		end_posi_x = end_x;
		start_posi_y = start_y;
		end_posi_y = end_y;
		// The speed is split by the angle of the absolute distances, e.g. speed 1 over x 3 and y 4
		// gives speed_x 0.6 and speed_y 0.8, a step of length 1 along the line.
		float diff_x = Mathf.Abs(end_posi_x - start_posi_x);
		float diff_y = Mathf.Abs(end_posi_y - start_posi_y);
		
		//引数のspeedに+して、割るxspeedとyspeedを求める
		speed_x = speed * Mathf.Cos(Mathf.Atan2(diff_y, diff_x));
		speed_y = speed * Mathf.Sin(Mathf.Atan2(diff_y, diff_x));
		// Only x and y jump to the start; the current z is kept.
		target_object.transform.position = new Vector3(start_posi_x, start_posi_y, target_object.transform.position.z);	
		
		//向きを正負で判定
		if (start_posi_x > end_posi_x)
			speed_x = -Mathf.Abs(speed_x);
		else
			speed_x = Mathf.Abs(speed_x);
		
		// The magnitudes come from absolute distances, so direction is set only by these sign
		// checks; equal start and end counts as positive.
		if (start_posi_y > end_posi_y)
			speed_y = -Mathf.Abs(speed_y);
		else
			speed_y = Mathf.Abs(speed_y);
		
		y_flg = true;
		af_exec = exec;
		start_flg = true;
		
	}
	
	
	public void move_frame(GameObject t, float start_x, float end_x, float start_y, float end_y,int frame,AFTER_EXE exec ) 
	{
		
		target_object = t;
		start_posi_x = start_x;
		end_posi_x = end_x;
		start_posi_y = start_y;
		end_posi_y = end_y;

		// Example: a distance of 3 over 30 frames gives 0.1 per Update call, so the real duration
		// follows the frame rate.
		speed_x = Mathf.Abs(end_posi_x - start_posi_x) / frame;
		speed_y = Mathf.Abs(end_posi_y - start_posi_y) / frame;
		target_object.transform.position = new Vector3(start_posi_x, start_posi_y, target_object.transform.position.z);	
			
		//向きを正負で判定
		if (start_posi_x > end_posi_x)
			speed_x = -Mathf.Abs(speed_x);
		else
			speed_x = Mathf.Abs(speed_x);

		if (start_posi_y > end_posi_y)
			speed_y = -Mathf.Abs(speed_y);
		else
			speed_y = Mathf.Abs(speed_y);

		y_flg = true;
		af_exec = exec;
		start_flg = true;
	}

	public void move(GameObject t, float start_x, float end_x,float spd, AFTER_EXE exec)
	{
		target_object = t;
		start_posi_x = start_x;
		end_posi_x = end_x;
		speed_x = spd;
		// Only x is reset to the start; the object's current y and z stay as they are.
		target_object.transform.position = new Vector3(start_posi_x, target_object.transform.position.y, target_object.transform.position.z);	
		
		//向きを正負で判定
		if(start_posi_x > end_posi_x)
			speed_x = -Mathf.Abs(speed_x);
		else
			speed_x = Mathf.Abs(speed_x);
		
		y_flg = false;
		af_exec = exec;
		start_flg = true;
	}
	// Use this for initialization
	void Awake () {

	}
	
	void Start () {
		
	}
	
	void Update () {
        // Steps are added once per call and are not scaled by Time.deltaTime.
        if (start_flg)
        {
            if (!y_flg)//yムーヴがいらないとき
            {
                target_object.transform.position += new Vector3(speed_x, 0, 0);


                // The test checks whether x has reached or passed the end in its direction of
                // travel; any overshoot from the last step is removed by the snap below.
                if (speed_x > 0 && target_object.transform.position.x >= end_posi_x)
                {//xが目標点に行ったらストップ

                    target_object.transform.position = new Vector3(end_posi_x, target_object.transform.position.y, target_object.transform.position.z);
                    // Cleared before af_exec runs, so a callback that starts a new move is not
                    // cancelled by this line afterwards.
                    start_flg = false;
                    af_exec();

                }
                else if (speed_x <= 0 && target_object.transform.position.x <= end_posi_x)
                {
                    target_object.transform.position = new Vector3(end_posi_x, target_object.transform.position.y, target_object.transform.position.z);
                    start_flg = false;
                    af_exec();
                }


            }
            else
            {//yムーヴがあるとき
                // The x test chooses the branch, and the y test inside it must also pass, so the
                // object snaps to the end point only once both axes have reached their targets.
                target_object.transform.position += new Vector3(speed_x, speed_y, 0);
                if ((speed_x > 0 && target_object.transform.position.x >= end_posi_x))
                {
                    if ((speed_y > 0 && target_object.transform.position.y >= end_posi_y))
                    {
                        target_object.transform.position = new Vector3(end_posi_x, end_posi_y, target_object.transform.position.z);
                        start_flg = false;
                        af_exec();
                    }
                    else if ((speed_y <= 0 && target_object.transform.position.y <= end_posi_y))
                    {
                        target_object.transform.position = new Vector3(end_posi_x, end_posi_y, target_object.transform.position.z);
                        start_flg = false;
                        af_exec();
                    }
                }
                else if ((speed_x <= 0 && target_object.transform.position.x <= end_posi_x))
                {
                    if ((speed_y > 0 && target_object.transform.position.y >= end_posi_y))
                    {
                        target_object.transform.position = new Vector3(end_posi_x, end_posi_y, target_object.transform.position.z);
                        start_flg = false;
                        af_exec();
                    }
                    else if ((speed_y <= 0 && target_object.transform.position.y <= end_posi_y))
                    {
                        target_object.transform.position = new Vector3(end_posi_x, end_posi_y, target_object.transform.position.z);
                        start_flg = false;
                        af_exec();
                    }
                }
            }

        }
        
	}
	
	
	
}
