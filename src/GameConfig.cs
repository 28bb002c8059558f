/// <summary>
/// The boosts taken for the next race.
/// </summary>
public class GameConfig {
    public int rewadMultiple = 1;
    public bool doubleNosTime;
    public bool getedFreeNos;
    public bool carPropertyToMax;
}
