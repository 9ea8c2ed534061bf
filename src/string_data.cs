/*
 * Drives a TextMesh label from plain fields. Awake makes sure TextMesh, SortingLayerChange and
 * FontScalable exist and fixes the base font size. init pushes the text, scale, colour, anchor and
 * sorting layer onto those components and saves copies of the fields. Update compares the fields
 * with the copies each frame and reruns init only when text, scale, colour or set_posi has
 * changed. Other code therefore edits the public fields rather than the components.
 */
using UnityEngine;

[RequireComponent (typeof (SortingLayerChange))]
[RequireComponent (typeof (TextMesh))]
[RequireComponent (typeof (FontScalable))]

public class string_data : MonoBehaviour {
	public string data;
	public float scale;
	public Color color;
	/// <summary>
	/// Any value other than 0 or 1 anchors the text at its right edge.
	/// </summary>
	public int set_posi; //文字列の起点をどうするか。0=中央. 1=左.
	private string sv_data; //バックアップ用
	private float sv_scale; //バックアップ用
	private Color sv_color; //バックアップ用
	private int sv_set_posi;//バックアップ用
	private int sv_layer;//バックアップ用
	/// <summary>
	/// Layer code turned into a name in init: 16 selects "most", and unknown codes fall back to
	/// "effect".
	/// </summary>
	public int sortinglayer = 7;
	//ゲッターセッター代わり。基本的に色はここを通すように。
	public void color_change(Color col)
	{
		color = col;
	}
	
	void init()
	{
		sv_data = data;
		sv_scale = scale;
		sv_color = color;
		sv_set_posi = set_posi;
		// Update does not compare sv_layer, so changing only sortinglayer has no effect until
		// another field change triggers init.
		sv_layer = sortinglayer;
		GetComponent<TextMesh> ().text = data;
		GetComponent<FontScalable> ().fontScale = scale;
		GetComponent<TextMesh> ().color = color;
		if (set_posi == 0) {
			GetComponent<TextMesh> ().anchor = TextAnchor.MiddleCenter;
		} else if (set_posi == 1) {
			GetComponent<TextMesh> ().anchor = TextAnchor.MiddleLeft;
		} else {
			GetComponent<TextMesh> ().anchor = TextAnchor.MiddleRight;
		}
		string str;
		switch (sortinglayer) {
		case 0:
			str = "Default";
			break;
		case 1:
			str = "back";
			break;
		case 2:
			str = "back_over";
			break;
		case 3:
			str = "object";
			break;
		case 4:
			str = "interface_back";
			break;
		case 5:
			str = "interface_back_over";
			break;
		case 6:
			str ="interface";
			break;
		case 7:
			str ="effect";
			break;
		case 8:
			str ="PopUp_back";
			break;
		case 9:
			str ="PopUp_object";
			break;
		case 10:
			str ="PopUp_InterFaceBack";
			break;
		case 11:
			str ="PopUp_InterFace";
			break;
		case 12:
			str ="PopUp2_back";
			break;
		case 13:
			str ="PopUp2_object";
			break;
		case 14:
			str ="PopUp2_InterFaceBack";
			break;
		case 15:
			str ="PopUp2_InterFace";
			break;
		case 16:
			str ="most";
			break;
		default:
			str = "effect";
			break;
		}
		GetComponent<SortingLayerChange> ().Change (str);
	}
	
	//コンポーネントの初期化
	void Awake () {
		// Each component is added only if it is missing, so Awake still works whether or not it
		// was added beforehand.
		if (GetComponent<TextMesh>() == null) {
			gameObject.AddComponent<TextMesh> ();
		}
		if (GetComponent<SortingLayerChange>() == null) {
			gameObject.AddComponent<SortingLayerChange> ();
		}
		if (GetComponent<FontScalable>() == null) {
			gameObject.AddComponent<FontScalable> ();
		}
		
		// The character size and font size are fixed here, and each label's size comes only from
		// scale through FontScalable.
		GetComponent<TextMesh>().characterSize = 0.5f;
		GetComponent<TextMesh>().fontSize = 128;
		GetComponent<TextMesh>().characterSize = 0.5f;
		init ();
		//色と大きさの代入
	}

	
	// Update is called once per frame
	void Start(){

	}
	void Update () {
		// All four tracked fields must match their saved copies for the frame to be skipped.
		if (data == sv_data && scale == sv_scale && color == sv_color && set_posi == sv_set_posi)
			return;
		init ();
	}
}
