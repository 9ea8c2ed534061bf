/*
 * Loads one sprite by name from a Resources path.
 */
using UnityEngine;
using System;

namespace SaveLoad
{
  public class Loader
  {
    /// <summary>
    /// ゲームデータを読み込む
    /// </summary>
    public static void GameDataLoad ()
    {
    }

    public static Sprite SpriteLoad(string fileName, string spriteName)
    {
      var allSprites = Resources.LoadAll<Sprite>(fileName);
      // Returns the first sprite with exactly that name, or null if none matches.
      return Array.Find(allSprites, sprite => sprite.name.Equals(spriteName));
    }
  }
}
