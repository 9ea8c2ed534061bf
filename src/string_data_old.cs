/*
 * Builds a text label out of one sprite child per character. init_all creates each child with a
 * sprite from String_Manager, puts it on the chosen sorting layer and parents it here.
 * init_scaleandcolor then scales, colours and lays the children out in a row. Update redoes only
 * the layout when scale, colour or set_posi changes, and destroys and rebuilds every child when
 * data changes. color_change recolours the existing children right away.
 */
using UnityEngine;

public class string_data_old : MonoBehaviour {
	public string data;
	public float scale;
	public Color color;
	public int set_posi; //文字列の起点をどうするか。0=中央. 1=左.
	private string sv_data; //バックアップ用
	private float sv_scale; //バックアップ用
	private Color sv_color; //バックアップ用
	private int sv_set_posi;//バックアップ用
	/// <summary>
	/// Number of children currently built, and the only bound used when looping over child.
	/// </summary>
	private int length;
	private GameObject[] child;
	public int sortinglayer = 7;


	// Use this for initialization
	void Start () {
		// length is 0 before the first build, so the first call destroys nothing.
		destroy_child ();
		init_all ();
	}
	
	// Update is called once per frame

	void OnEnable()
	{
	}
	void init_scaleandcolor()
	{
		sv_scale = scale;
		sv_color = color;
		sv_set_posi = set_posi;
		// Running x offset carried from one character to the next.
		float add = 0.0f;
		for (int i = 0; i < length; i++) {
			child[i].transform.localScale = new Vector3(scale,scale,1);
			//親のscaleに合わせて修正
			//親のscale取得
			float sc = 1.0f;
			// The parents' x scales are multiplied so that bounds, which are in world units, can
			// be turned back into local offsets. For example, parents scaled 2 and 0.5 give sc 1.
			for(Transform pare = gameObject.transform.parent;pare != null;pare = pare.transform.parent)
			{
				sc *= pare.localScale.x;
			}
			if(i == 0 && set_posi == 0){
				// Centred: the first character sits half a row left of the origin plus half a
				// width, and later characters step right. With width 1 and length 4, the
				// characters land at -1.5, -0.5, 0.5 and 1.5.
				add = ((-(child[i].GetComponent<SpriteRenderer>().bounds.size.x * length / 2))+(child[i].GetComponent<SpriteRenderer>().bounds.size.x/2))/sc;
			}
			else if(set_posi == 2){
				// Right-aligned: character i sits (length - i) widths left of the origin, so with
				// width 1 and length 4 the characters land at -4, -3, -2 and -1.
				add = -(child[i].GetComponent<SpriteRenderer>().bounds.size.x * (length-i)) / sc ;
			}
			//起点を左に。
			else{
				// Any other set_posi, and centre mode after the first character, steps right by
				// one width. In left mode the first character therefore starts one width right of
				// the origin.
				add+=((child[i].transform.GetComponent<SpriteRenderer>().bounds.size.x)) / sc ;
			}
			child[i].transform.localPosition = new Vector3(add,0,0);
			child[i].GetComponent<SpriteRenderer>().color = color;
		}
	}
	//コンポーネントの初期化
	void init_all () {
		sv_data = data;
		// Empty data gives zero children.
		length = data.Length;
		child = new GameObject[length];

		for (int i = 0; i < length; i++) {

			child[i] = new GameObject(i.ToString());
			// A space gets slot 0 of String_Manager.str as a placeholder and is deactivated, so it
			// does not draw.
			if(data[i].ToString()==" "){
				child[i].AddComponent<SpriteRenderer>().sprite = String_Manager.str[0];
				child[i].SetActive(false);
			}
			else{
				child[i].AddComponent<SpriteRenderer>().sprite = String_Manager.getsprite(data[i].ToString());
			}
			// Codes outside 0 to 15 leave the sprite on the renderer's default layer.
			switch (sortinglayer) {
			case 0:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "Default";
				break;
			case 1:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "back";
				break;
			case 2:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "back_over";
				break;
			case 3:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "object";
				break;
			case 4:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "interface_back";
				break;
			case 5:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "interface_back_over";
				break;
			case 6:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "interface";
				break;
			case 7:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "effect";
				break;
			case 8:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp_back";
				break;
			case 9:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp_object";
				break;
			case 10:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp_InterFaceBack";
				break;
			case 11:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp_InterFace";
				break;
			case 12:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp2_back";
				break;
			case 13:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp2_object";
				break;
			case 14:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp2_InterFaceBack";
				break;
			case 15:
				child [i].GetComponent<SpriteRenderer> ().sortingLayerName = "PopUp2_InterFace";
				break;
			}



			// All characters share sortingOrder 1 within their layer.
			child[i].GetComponent<SpriteRenderer>().sortingOrder = 1;
			// Parenting here makes the localPosition set in init_scaleandcolor relative to this
			// label.
			child [i].transform.parent = transform;
		}

		init_scaleandcolor ();

	}
	public void destroy_child()
	{
		for (int i = 0; i < length; i++) {
			// Destroy takes effect at the end of the frame, so the old children remain for that
			// frame while the new ones are built.
			Destroy(child[i]);
		}
	}
	//ゲッターセッター代わり。基本的に色はここを通すように。
	public void color_change(Color cl)
	{
		color = cl;
		for (int i = 0; i < length; i++) {
			child[i].GetComponent<SpriteRenderer>().color = color;
		}
	}
		

	void Update () {
		if (data == sv_data && scale == sv_scale && color == sv_color && set_posi == sv_set_posi)
			return;
		// When only appearance has changed, the existing sprites are re-laid out. New text needs
		// new sprites, so everything is rebuilt.
		if(data == sv_data){
			init_scaleandcolor();
		}
		else{
			destroy_child();
			init_all();
		}
	}
}
