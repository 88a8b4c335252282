/*
 * Checks that with a save file present, slot 2's new-game label reads the same text as its
 * continue label after loading.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class SlotLabelTests
    {
        public SlotLabelTests() => Host.Reset();

        [Fact]
        public void TheNewGameScreenNamesAUsedSlotAsTheContinueScreenDoes()
        {
            // An empty DataY.json in the persistent data path is all the test writes; it is what
            // makes slot 2 count as used.
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "DataY.json"), "");
            var scene = new SceneBuilder();
            var slot = scene.Add<NewGameButtonScript>("Slot2");
            var cont = scene.Add<ContinueButtonScript>("Continue2");
            cont.gameObject.AddComponent<Button>();
            slot.number = cont.number = 2;
            slot.text = scene.Add<Text>("SlotText2");
            cont.text = scene.Add<Text>("ContinueText2");
            scene.Load();
            Host.Frame();
            Assert.Equal("存档二", slot.text.text);
            Assert.Equal(cont.text.text, slot.text.text);
        }
    }
}
