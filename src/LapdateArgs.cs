/// <summary>
/// One finished lap, for OverLapInfo.
/// </summary>
public class LapdateArgs {
    public int lap;
    public float time;
    public int useNosNum;
    public int crashNum;
}
