/*
 * Toggles the main camera between two views and keeps the map scroll speed matched to each. One
 * view is size 10 with scale 2 and speed 37.5; the other is size 5 with scale 1 and speed 75.
 */
using UnityEngine;
using UnityEngine.UI;

public class zoom : MonoBehaviour
{
    /// <summary>
    /// zoomed is static, so the chosen view outlives this object and a later instance's Start
    /// re-applies it. It starts true, which is the size 10 view.
    /// </summary>
    private static bool zoomed = true;

    void OnMouseDown() {

        if (!zoomed)
        {
            GameObject.Find("MainCamera").GetComponent<Camera>().orthographicSize = 10;
            GameObject.Find("MainCamera").transform.localScale = new Vector3(2,2,1);
            GameObject.Find("MainCamera/MapSystem").GetComponent<MapSystem>().mapspeed_change(37.5f);
            zoomed = true;
        }
        else
        {
            GameObject.Find("MainCamera").GetComponent<Camera>().orthographicSize = 5;
            GameObject.Find("MainCamera").transform.localScale = new Vector3(1,1,1);
            GameObject.Find("MainCamera/MapSystem").GetComponent<MapSystem>().mapspeed_change(75f);

            zoomed = false;
        }
    }

    // Use this for initialization
    void Start()
    {
        // Start applies the current state without toggling it.
        if (!zoomed)
        {
            GameObject.Find("MainCamera").GetComponent<Camera>().orthographicSize = 5;
            GameObject.Find("MainCamera").transform.localScale = new Vector3(1,1,1);
            GameObject.Find("MainCamera/MapSystem").GetComponent<MapSystem>().mapspeed_change(75f);
        }
        else
        {
            GameObject.Find("MainCamera").GetComponent<Camera>().orthographicSize = 10;
            GameObject.Find("MainCamera").transform.localScale = new Vector3(2,2,1);
            GameObject.Find("MainCamera/MapSystem").GetComponent<MapSystem>().mapspeed_change(37.5f);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
