/// <summary>
/// One level, as Resources/Maps.json holds it; its Id is its index in MapManager.mapList.
/// </summary>
public class Map {
    public int Id;
    public bool Locked;
    public bool played;
    public int level_name;
    public int des;
    public int sceneId;
    public string scene_name;
    public int StarNum;
    public float BestTime;
    public int[] award;
}
