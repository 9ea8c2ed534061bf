using UnityEngine;

/// <summary>
/// Opens a share page reporting the current floor.
/// </summary>
public class twitter : MonoBehaviour {
	
	void OnMouseDown ()
	{
		// The text is escaped so the line break, hash sign and Japanese characters stay intact in
		// the query.
		Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL("無限の塔の"+GameSystem.guild.NowFloor.ToString ()+"階層まで到達しました！\nhttp://tower-game.example/ #TOI"));
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
