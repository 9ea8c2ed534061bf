using UnityEngine;
using UnityEngine.UI;

public class SafeSystem : MonoBehaviour
{
    /// <summary>
    /// Empty; calling it has no effect.
    /// </summary>
    public void init() {
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
