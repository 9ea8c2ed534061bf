/*
 * Plays one effect animation and its sound, then destroys its own object. Timing counts Update
 * calls, 30 per second of the given time. PlayEffect with a wait delays the start, while
 * PlayEffect without one starts at once.
 */
using UnityEngine;

public class effect : MonoBehaviour {

    public int play_effect_no;


    private bool set;
    private bool start_flg;
    private int start_wait;

    private int timer = 1; 

	// Use this for initialization
    void Awake() {
        set = false;
        start_flg = false;
        start_wait = 0;
    }

	void playstart(){
        if ( start_flg ) return;

		start_flg = true;
		
        this.gameObject.GetComponent<Animator>().runtimeAnimatorController = StaticData_Resource.Effect_Anim[play_effect_no];
		GameObject.Find( "GameSystem" ).GetComponent<GameSystem>().play_se( play_effect_no , true );
		// Example: an effect time of 1.5 gives a lifetime of 45 Update calls.
		timer = (int)(StaticData_Resource.Effect_Time[play_effect_no] * 30 );
    }

    public void PlayEffect( int no , float wait_sec ) {
        play_effect_no = no;
        // Example: a wait_sec of 0.5 gives 15 Update calls before the effect starts.
        start_wait = (int)( wait_sec * 30 );
        set = true;
    }

	public void PlayEffect( int  no ) {
		play_effect_no = no;
        set = true;
		playstart();
	}
	
	void Start () {
        timer = (int)( StaticData_Resource.Effect_Time[play_effect_no] * 30 );
	}
	
	// Update is called once per frame
	void Update () {

        if ( !set ) return;

        if ( !start_flg ) {
            start_wait--;
            if ( start_wait <= 0 ) {
                playstart();
            }
            else {
                return;
            }
        }




		timer--;
		if ( timer <= 0 ) Destroy( this.gameObject );
	}
}
