/*
 * Loads TitleScene and drives its menu through Host. One frame after load the start-up code has
 * run, and taps of the Duck, Up and Action keys move and use the title cursor. The assembly
 * attribute turns off xUnit's parallel runs for the whole test assembly, so tests sharing Host's
 * static state and the saved prefs run one at a time. Each class resets Host in its constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class TitleTests
    {
        public TitleTests() => Host.Reset();

        [Fact]
        public void FirstStartWritesSettingsAndGreysOutLockedButtons()
        {
            var title = new TitleScene();
            title.scene.Load();
            Host.Frame();

            // On a first start, the volume and sound prefs are written as 1, Language as 1 and
            // every Nell outfit group as -1.
            Assert.Equal(1f, PlayerPrefs.GetFloat("Volume"));
            Assert.Equal(1, PlayerPrefs.GetInt("VolumeSilence"));
            Assert.Equal(1f, PlayerPrefs.GetFloat("SoundEffect"));
            Assert.Equal(1, PlayerPrefs.GetInt("SoundSilence"));
            Assert.Equal(1, PlayerPrefs.GetInt("Language"));
            foreach (var part in new[] { "Clother", "Face", "Hat", "Pendants", "FaceOrnament", "Cape", "Trousers", "Shoes" })
                Assert.Equal(-1, PlayerPrefs.GetInt("nell" + part + "Group"));
            Assert.Equal((960, 540), (Screen.width, Screen.height));
            // Without a cleared city, both menu buttons ignore clicks and are drawn at half alpha,
            // and the hall group shows instead of the menu.
            foreach (var button in title.menuButton)
            {
                Assert.False(button.GetComponent<Image>().raycastTarget);
                Assert.Equal(0.5f, button.GetComponent<Image>().color.a);
            }
            Assert.True(title.partGroup[0].activeSelf);
            Assert.False(title.partGroup[1].activeSelf);
        }

        [Fact]
        public void AfterTheCityIsClearedTheButtonsStayUsableAndTheMenuShows()
        {
            // CitySceneClear at 1 keeps the buttons usable and shows the menu group. The camera
            // gets 32 pixels per unit at 960 by 540.
            PlayerPrefs.SetInt("CitySceneClear", 1);
            var title = new TitleScene();
            title.scene.Load();
            Host.Frame();

            Assert.True(title.menuButton[0].GetComponent<Image>().raycastTarget);
            Assert.Equal((32, 960, 540), (title.camera.assetsPPU, title.camera.refResolutionX, title.camera.refResolutionY));
            Assert.False(title.partGroup[0].activeSelf);
            Assert.True(title.partGroup[1].activeSelf);
        }

        [Fact]
        public void CursorWrapsWithDuckAndUpAndActionRunsTheChosenEntry()
        {
            var title = new TitleScene();
            title.scene.Load();
            Host.Frame();

            // Duck moves the cursor from 0 to -40. Two Ups then go -40 to 0, then wrap from 0 to
            // -80.
            Host.Tap(InputControllerScript.DuckKeyCode);
            Host.Frame();
            Assert.Equal(-40f, title.titleCursor.transform.localPosition.y);
            Host.Tap(InputControllerScript.UpKeyCode);
            Host.Tap(InputControllerScript.UpKeyCode);
            Host.Frame();
            Assert.Equal(-80f, title.titleCursor.transform.localPosition.y);

            // The bottom entry quits. Up then moves to -40, the settings entry, which pauses time
            // and slides the panel to x 0.
            Host.Tap(InputControllerScript.ActionKeyCode);
            Assert.True(Application.quitRequested);

            Host.Tap(InputControllerScript.UpKeyCode);
            Host.Tap(InputControllerScript.ActionKeyCode);
            Assert.Equal(0f, Time.timeScale);
            Assert.Equal(0f, title.settingPanel.localPosition.x);
            title.settingButton.SettingWindowClose();

            // Another Up reaches 0, the top entry, which opens the slot panel and takes input from
            // the title cursor.
            Host.Tap(InputControllerScript.UpKeyCode);
            Host.Tap(InputControllerScript.ActionKeyCode);
            Assert.True(title.slotPanel.activeSelf);
            Assert.False(title.titleCursor.isUse);
        }
    }
}
