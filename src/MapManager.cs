using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The episodes from Resources/Maps.json and the map to race.
/// </summary>
public class MapManager {
    public static MapManager Instance = Load();

    public List<Episode> Episodes;
    public List<Map> mapList = new List<Map>();
    public Map currentMap;

    public static MapManager Load() {
        MapManager manager = JsonUtility.FromJson<MapManager>(Resources.Load<TextAsset>("Maps").text);
        foreach (Episode episode in manager.Episodes) {
            foreach (Map map in episode.maps) {
                map.Id = manager.mapList.Count;
                manager.mapList.Add(map);
            }
        }
        manager.currentMap = manager.Episodes[0].maps[manager.Episodes[0].currentMapIndexIn];
        return manager;
    }

    public int GetCurrentMapInEpisode() {
        return Episodes.FindIndex(e => e.maps.Contains(currentMap));
    }

    public int GetCurrentMapInEpisodeIndex() {
        return Episodes[GetCurrentMapInEpisode()].maps.IndexOf(currentMap);
    }

    /// <summary>
    /// One more than the Id of the last played map, 0 when none is.
    /// </summary>
    public int PassMaxLevel() {
        Map last = mapList.FindLast(m => m.played);
        return last == null ? 0 : last.Id + 1;
    }
}
