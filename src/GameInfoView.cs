using UnityEngine.UI;

/// <summary>
/// The race's info panel.
/// </summary>
public class GameInfoView : PanelBase<GameInfoView> {
    public Text txtNos;
}
