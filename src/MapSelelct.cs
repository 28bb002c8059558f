/*
 * Configures one level cell from the values passed to Init and, when clicked, reports its index
 * through the stored callback. Locked cells get a non-interactable button and the locked art.
 * Unlocked cells show stars and the best time only if the level has been played.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapSelelct : MonoBehaviour, IClick {
    public System.Action<int> Click;
    public int index;
    public Image BG;
    public Image mapSprite;
    public Image[] stars;
    public Text levelName;
    public Text sceneName;
    public Text txtBestTime;
    public Sprite brightStar;
    public Sprite darkStar;
    public Sprite unlockedSp;
    public Sprite lockedSp;
    public GameObject Locked;
    public GameObject UnLocked;
    public Button btnClick;

    public void Init(int index, bool locked, bool played, int levelname, Sprite map, string modename, int starNum, string bestTime, System.Action<int> action) {
        // All stars reset to dark first, so a reused cell keeps no bright stars from an earlier
        // Init.
        for (int i = 0; i < stars.Length; i++) {
            stars[i].sprite = darkStar;
        }
        this.Click = action;
        this.index = index;
        mapSprite.sprite = map;
        sceneName.text = modename;

        UIWjTextInt uiw = UIWjTextInt.GetOrAdd(levelName);

        uiw.Init(levelname);
        // A locked cell keeps this setting, while the unlocked branch below can still hide the
        // best-time panel.
        txtBestTime.transform.parent.gameObject.SetActive(played);
        if (locked) {
            btnClick.interactable = false;
            UnLocked.SetActive(false);
            Locked.gameObject.SetActive(true);
            BG.sprite = lockedSp;
        } else {
            BG.sprite = unlockedSp;
            //解锁的时候 的几种状态
            btnClick.interactable = true;
            Locked.gameObject.SetActive(false);
            UnLocked.SetActive(true);
            for (int i = 0; i < stars.Length; i++) {
                stars[i].gameObject.SetActive(false);
            }
            if (played) {
                for (int i = 0; i < stars.Length; i++) {
                    stars[i].gameObject.SetActive(true);
                }
                // starNum must not exceed stars.Length; with three stars and starNum 2, stars 0
                // and 1 turn bright and star 2 stays dark.
                for (int i = 0; i < starNum; i++) {
                    stars[i].sprite = brightStar;
                }
                txtBestTime.text = bestTime;
            } else {
                txtBestTime.transform.parent.gameObject.SetActive(false);
            }
        }
    }

    public void OnClick() {
        if (Click != null) {
            Click(index);
        }
    }
}
