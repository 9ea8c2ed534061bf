/*
 * A MonoBehaviour whose Start and Update hooks have empty bodies.
 */
using UnityEngine;

public class BattleDriver : MonoBehaviour
{
    private void Start()
    {
    }
    private void Update()
    {
    }
}
