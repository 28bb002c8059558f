/*
 * Checks the shared audio manager's two mute flags and the message dialog's OK and Cancel
 * handling. NewAudio builds a second manager on its own object and lends it the singleton's clips,
 * so each flag can be set through Init.
 */
using UnityEngine;
using Xunit;

public class SharedTests : GameTest {
    static AudioSourceManager NewAudio(bool musicMute, bool soundMute) {
        AudioSourceManager audio = new GameObject("audio").AddComponent<AudioSourceManager>();
        audio.allClips = AudioSourceManager.Instance.allClips;
        audio.Init(musicMute, soundMute);
        return audio;
    }

    [Fact]
    public void MusicMuteSilencesTheMusicAndSoundMuteEverySourceElse() {
        // Only the scene's background music has played before the new managers exist.
        Assert.Equal("bgm", Sounds());
        AudioSourceManager audio = NewAudio(true, false);
        audio.PlayBackGroundMusic("bgm");
        audio.PlayGameSound("click");
        audio.PlayButtonSound("wrong");
        audio.PlayAudio(audio.gameObject.AddComponent<AudioSource>(), "start");
        // With music muted, the music is silent and the game sound, button sound and plain source
        // all play.
        Assert.Equal("click wrong start", Sounds());

        audio = NewAudio(false, true);
        audio.PlayBackGroundMusic("bgm");
        audio.PlayGameSound("click");
        audio.PlayButtonSound("wrong");
        audio.PlayAudio(audio.gameObject.AddComponent<AudioSource>(), "start");
        // With sound muted, the result flips: only the music plays.
        Assert.Equal("bgm", Sounds());
    }

    [Fact]
    public void DialogOkRunsOnlyTheLatestActionAndCancelNone() {
        string ran = "";
        MessageWindow.Instance.ShowMessageTangKuang("first", () => ran += "first");
        // A second call replaces the first text and action rather than queueing them.
        MessageWindow.Instance.ShowMessageTangKuang("second", () => ran += "second");
        Assert.Equal("second", TextAt("txtTangKuang"));
        Click("btnOk");
        Assert.Equal("second", ran);
        Assert.False(MessageWindow.Instance.tangKuang.activeSelf);

        MessageWindow.Instance.ShowMessageTangKuang("third", () => ran += "third");
        // Cancel runs no action, leaves "second" as the only one run, and still hides the dialog.
        Click("btnCancel");
        Assert.Equal("second", ran);
        Assert.False(MessageWindow.Instance.tangKuang.activeSelf);
    }
}
