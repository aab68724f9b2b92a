/*
 * Builds the level-select screen. Each ButtonLevel works out its level number from its place in
 * the hierarchy, with twenty buttons per page, and styles itself as passed, current or locked
 * against the world's unlock level. The controller shows the world's name and scrolls to the page
 * holding that unlock level.
 */
using static popStar.Config;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Hexa_Puzzle
{
    public class ButtonLevel : MonoBehaviour
    {

        private int page;

        private int level;

        public Text levelText;
        public Sprite pass;
        public Sprite current;
        public Sprite locked;

        // Use this for initialization
        void Start()
        {
            int itemIndex = this.transform.GetSiblingIndex();
            int pageIndex = this.transform.parent.GetSiblingIndex();

            // For example, the fourth button (index 3) on the second page (index 1) gets level
            // 1*20+3+1 = 24.
            level = pageIndex * 20 + itemIndex + 1;
            levelText.text = level.ToString();

            int unlockLevel = LevelController.GetUnlockLevel(GameState.chosenWorld);

            if (SharedConfig.IsDebug)
            {
                unlockLevel = 60;
            }

            // With unlockLevel 24, level 23 gets pass, 24 gets current and 25 gets locked. Level
            // 25 also hides its number and disables its button.
            this.GetComponent<Image>().sprite = level < unlockLevel ? pass : level == unlockLevel ? current : locked;

            if (level > unlockLevel)
            {
                levelText.gameObject.SetActive(false);
                this.GetComponent<Button>().interactable = false;
            }
        }

        public void OnClick()
        {
            GameState.chosenLevel = this.level;
            SceneManager.LoadScene("Main");
            Sound.instance.PlayButton(Sound.Button.Default);
        }
    }

    public class SelectLevelController : BaseController
    {

        public Text worldText;
        public SnapScrollRect scroll;

        protected override void Start()
        {
            base.Start();

            this.worldText.text = Const.WORLD_NAME[GameState.chosenWorld - 1];
            // This is integer division, so unlock level 20 gives page 0 and unlock level 21 gives
            // page 1.
            scroll.SetPage((LevelController.GetUnlockLevel(GameState.chosenWorld) - 1) / 20);

            if (SharedConfig.AdStatus == 2)
            {
                AdsManager.InitBanner();
            }
        }

    }

}
