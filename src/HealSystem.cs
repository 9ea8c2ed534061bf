using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Refreshes the list when the scene opens so the cards match the current state.
/// </summary>
public class HealSystem : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        GameSystem.ListObj.GetComponent<List>().page_update();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
