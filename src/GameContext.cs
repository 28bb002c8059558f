/*
 * One static instance holds the next race's GameConfig and a string-keyed GoodMono lookup.
 */
using System.Collections.Generic;

public class GameContext {
    public static GameContext gameContext = new GameContext();

    public Dictionary<string, GoodMono> ProDictionary = new Dictionary<string, GoodMono>();
    public GameConfig gameConfig = new GameConfig();
}
