/// <summary>
/// The race's HUD.
/// </summary>
public class GameView : PanelBase<GameView> {
    public void Hide() {
        UIGameObject.SetActive(false);
    }
}
