/*
 * Drives the save-slot flow through the Host harness, which steps frames, advances time and
 * simulates key taps. Each test either builds a scene with SceneBuilder or opens the title screen.
 * It then checks the slot files under persistentDataPath, the encrypted Json in them, and the
 * PlayerPrefs keys the scripts copy to and from a slot.
 */
using System;
using System.IO;
using MIAS.Common.Foundation.Utility;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class SaveSlotTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a Host reset.
        /// </summary>
        public SaveSlotTests() => Host.Reset();

        /// <summary>
        /// Slot 1 uses letter X, slot 2 uses Y and slot 3 uses Z, as the tests below show.
        /// </summary>
        static string SlotFile(string slot) => Path.Combine(Application.persistentDataPath, "Data" + slot + ".json");

        static TitleScene OpenSlotScreen()
        {
            var title = new TitleScene();
            title.scene.Load();
            Host.Frame();
            // The first Action tap moves from the title to the slot screen, and the frame after it
            // lets that take effect.
            Host.Tap(InputControllerScript.ActionKeyCode);
            Host.Frame();
            return title;
        }

        [Fact]
        public void ActionOnAnEmptySlotCreatesAnEncryptedSaveAndLoadsIt()
        {
            var title = OpenSlotScreen();
            Assert.Equal("新游戏", title.slots[0].text.text);

            Host.Tap(InputControllerScript.ActionKeyCode);
            string saved = File.ReadAllText(SlotFile("X"));
            Assert.DoesNotContain("citySceneClear", saved);
            // The field name appears only after decrypting, so the file holds ciphertext rather
            // than plain Json.
            Assert.Contains("\"citySceneClear\":0", General.Decrypt(saved, "SAVE_KEY_PLACEHOLDER"));
            // The file is written at once, but SaveData is set only half a second later, and the
            // scene change waits another 1.5 s.
            Assert.Equal(0, PlayerPrefs.GetInt("SaveData"));

            Host.Run(0.5f);
            Assert.Equal(1, PlayerPrefs.GetInt("SaveData"));
            Assert.Equal(-1, PlayerPrefs.GetInt("nellHatGroup"));
            Host.Run(1.5f);
            Assert.Equal(6, Application.loadedLevel);
        }

        [Fact]
        public void ContinueButtonLabelsAUsedSlotAndDisablesAnEmptyOne()
        {
            // An empty file is enough: slot 2 counts as used because its file exists, while slot 1
            // has no file and gets a blank label and a disabled button.
            File.WriteAllText(SlotFile("Y"), "");
            var scene = new SceneBuilder();
            var buttons = new ContinueButtonScript[2];
            for (int i = 0; i < 2; i++)
            {
                buttons[i] = scene.Add<ContinueButtonScript>("Continue" + i);
                buttons[i].gameObject.AddComponent<Button>();
                buttons[i].number = i + 1;
                buttons[i].text = scene.Add<Text>("Label" + i);
            }
            scene.Load();
            Host.Frame();

            Assert.Equal("", buttons[0].text.text);
            Assert.False(buttons[0].GetComponent<Button>().enabled);
            Assert.Equal("存档二", buttons[1].text.text);
            Assert.True(buttons[1].GetComponent<Button>().enabled);
        }

        [Fact]
        public void SaveDataScriptWritesThePlayerPrefsBackIntoTheActiveSlot()
        {
            var scene = new SceneBuilder();
            var create = scene.Add<CreateSaveDataScript>("CreateSaveData");
            SceneBuilder.With(create, "text1", scene.Add<Text>("T1"), "text3", scene.Add<Text>("T3"));
            // SaveData 3 makes slot Z the active one, so loading the scene writes these prefs into
            // that file, which the wipe and LoadDataZ then prove.
            PlayerPrefs.SetInt("SaveData", 3);
            PlayerPrefs.SetInt("coin", 42);
            PlayerPrefs.SetInt("StageClear1-3", 1);
            PlayerPrefs.SetInt("AchievementGet1-34", 1);
            PlayerPrefs.SetInt("nellTailNumber", 2);
            PlayerPrefs.SetInt("Area1CoinCollect", 37);
            PlayerPrefs.SetInt("Area1MouseDefeat", 12);
            SceneBuilder.With(scene.Add<SaveDataScript>("SaveData"), "createSaveDataScript", create);
            scene.Load();

            PlayerPrefs.DeleteAll();
            // Hyphenated keys such as StageClear1-3 come back from the underscore fields, so the
            // copy maps the names in both directions.
            create.LoadDataZ();
            Assert.Equal(42, PlayerPrefs.GetInt("coin"));
            Assert.Equal(1, PlayerPrefs.GetInt("StageClear1-3"));
            Assert.Equal(1, PlayerPrefs.GetInt("AchievementGet1-34"));
            Assert.Equal(2, PlayerPrefs.GetInt("nellTailNumber"));
            Assert.Equal(37, PlayerPrefs.GetInt("Area1CoinCollect"));
            Assert.Equal(12, PlayerPrefs.GetInt("Area1MouseDefeat"));
            Assert.Equal(3, PlayerPrefs.GetInt("SaveData"));
        }

        // The coin text is a debug field that a scene may leave empty: slot 1 loads all the same.
        [Fact]
        public void SlotOneLoadsWithoutItsDebugCoinText()
        {
            var scene = new SceneBuilder();
            var create = scene.Add<CreateSaveDataScript>("CreateSaveData");
            scene.Load();
            PlayerPrefs.SetInt("coin", 42);
            // Neither text field is assigned here, yet SaveDataX and LoadDataX still round-trip
            // the coin count.
            create.SaveDataX();

            PlayerPrefs.DeleteAll();
            create.LoadDataX();
            Assert.Equal(42, PlayerPrefs.GetInt("coin"));
            Assert.Equal(1, PlayerPrefs.GetInt("SaveData"));
        }

        [Fact]
        public void DeleteConfirmedWithYesRemovesTheSlotFile()
        {
            var title = OpenSlotScreen();
            title.createSaveData.SaveDataX();
            title.slots[0].LoadData(1);

            // Delete opens the confirm box, Right moves to the yes choice and Action confirms; the
            // file goes at once, the box closes within two seconds, and the slot cursor works
            // again.
            Host.Tap(KeyCode.Delete);
            Assert.True(title.deleteData.gameObject.activeSelf);
            Host.Tap(InputControllerScript.RightKeyCode);
            Host.Tap(InputControllerScript.ActionKeyCode);
            Assert.False(File.Exists(SlotFile("X")));
            Host.Run(2f);
            Assert.False(title.deleteData.gameObject.activeSelf);
            Assert.Equal("新游戏", title.slots[0].text.text);
            Assert.True(title.slotCursor.isUse);
        }

        [Fact]
        public void LoadingAMissingSlotLogsTheErrorAndChangesNothing()
        {
            var log = new StringWriter();
            var console = Console.Out;
            Console.SetOut(log);
            try
            {
                // The component sits on a bare object outside any scene; the test expects the
                // missing-file message on the console and no SaveData key.
                new GameObject("CreateSaveData").AddComponent<CreateSaveDataScript>().LoadDataY();
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("读取的文件不存在", log.ToString());
            Assert.False(PlayerPrefs.HasKey("SaveData"));
        }

        [Fact]
        public void TheCipherRoundTripsAndAWrongKeyDoesNotReadTheSave()
        {
            string json = new CreateSaveDataScript().NewData().Replace("\n", "");
            string sealedText = General.Encrypt(json, "SAVE_KEY_PLACEHOLDER");
            Assert.Equal(json, General.Decrypt(sealedText, "SAVE_KEY_PLACEHOLDER"));
            // The wrong key must raise a CryptographicException, subclasses included, instead of
            // returning text.
            Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => General.Decrypt(sealedText, "00000000"));
        }
    }
}
