/*
 * Declares a static game-data save method in the SaveLoad namespace.
 */
using UnityEngine;
using SaveLoad;

namespace SaveLoad
{
  public class Saver
  {
    /// <summary>
    /// ゲームデータを保存する
    /// </summary>
    public static void GameDataSave ()
    {
    }
  }
}
