/// <summary>
/// A widget whose Button calls OnClick, wired in the scene.
/// </summary>
public interface IClick {
    void OnClick();
}
