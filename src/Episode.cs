using System.Collections.Generic;

/// <summary>
/// A group of levels; a locked one opens with its exam, raced on ExamMap.
/// </summary>
public class Episode {
    public int episode_name;
    public bool EpisodeLocked;
    public List<Map> maps;
    public int currentMapIndexIn;
    public bool exam_price_type;
    public int exam_price;
    public int exam_level_name;
    public int exam_des;
    public int exam_sceneid;
    public Map ExamMap;
}
