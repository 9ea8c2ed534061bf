/*
 * Clicking this object's collider plays sound effect 1 and spawns the Menu_PopUp prefab at z -3
 * under that name.
 */
using UnityEngine;

public class MenuPopUp : MonoBehaviour {

	void OnMouseDown()
	{
		create_menu();
	}

	void create_menu()
	{
		GameObject.Find("GameSystem").GetComponent<GameSystem>().play_se(1);

		Vector3 vec = new Vector3(0f, 0f, -3f);
		Quaternion q = new Quaternion(0f, 0f, 0f, 0f);
		GameObject obj = Resources.Load("Infinity/prefab/Menu_PopUp") as GameObject;
		
		GameObject _obj = Instantiate(obj, vec, q) as GameObject;
		
		_obj.name = "Menu_PopUp";

	}

	void Start ()
	{
	}
	void Update ()
	{
	}
}
