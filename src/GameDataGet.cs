using System;
using UnityEngine;

/// <summary>
/// The shop's goods, loaded from Resources/Goods.json.
/// </summary>
public class GameDataGet {
    public static GameDataGet Instance = JsonUtility.FromJson<GameDataGet>(Resources.Load<TextAsset>("Goods").text);

    public GoodInfo[] goods;

    public GoodInfo GetGoodInfo(int id) {
        return Array.Find(goods, g => g.id == id);
    }
}
