/*
 * Builds a paper doll and a NellUIShowScript preview by hand and checks that the preview reads the
 * save slot picked by dataNumber and shows the parts that slot selects. The first test writes slot
 * Y through CreateSaveDataScript from chosen PlayerPrefs before the preview objects are activated.
 * The second finds no slot file and expects the preview to hide.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class PreviewTests
    {
        public PreviewTests() => Host.Reset();

        /// <summary>
        /// Returns a PaperObjectScript whose paperDoll array holds one SpriteRenderer object per
        /// sprite, kept in the given order.
        /// </summary>
        static GameObject Group(SceneBuilder scene, string name, params Sprite[] sprites)
        {
            var parts = new GameObject[sprites.Length];
            for (int i = 0; i < sprites.Length; i++)
                parts[i] = scene.Add<SpriteRenderer>(name + i).gameObject;
            for (int i = 0; i < sprites.Length; i++) parts[i].GetComponent<SpriteRenderer>().sprite = sprites[i];
            var group = scene.Add<PaperObjectScript>(name);
            group.paperDoll = parts;
            return group.gameObject;
        }

        /// <summary>
        /// Each of the twelve part fields gets an Image child named after the field, which is how
        /// the tests later find parts by name.
        /// </summary>
        static NellUIShowScript Preview(SceneBuilder scene, PaperDollScript doll, int dataNumber)
        {
            var show = scene.Add<NellUIShowScript>("NellUIShow");
            SceneBuilder.With(show, "dataNumber", dataNumber, "paperDollScript", doll);
            foreach (var part in new[] { "tail", "cape", "normalNell", "nudeNell", "faceShape", "hat", "trousers", "shoes", "clother", "pendants", "capeAhead", "faceOrnament" })
                Host.Set(show, part, scene.Add<RectTransform>(part, show.transform).gameObject.AddComponent<Image>());
            return show;
        }

        [Fact]
        public void ThePreviewShowsThePartsTheSlotSelects()
        {
            // Hat group 1 is the second hatGroup entry (Crowns) and number 0 is its only sprite.
            // The -1 groups leave those parts off, and the tail keys stay unset.
            PlayerPrefs.SetInt("nellHatGroup", 1);
            PlayerPrefs.SetInt("nellHatNumber", 0);
            foreach (var part in new[] { "Clother", "Face", "Pendants", "FaceOrnament", "Cape", "Trousers", "Shoes" })
                PlayerPrefs.SetInt("nell" + part + "Group", -1);
            var scene = new SceneBuilder();
            var create = scene.Add<CreateSaveDataScript>("CreateSaveData");
            Host.Set(create, "text1", scene.Add<Text>("T1"));
            scene.Load();
            create.SaveDataY();

            var tail = SceneBuilder.Sprite("tail", 230, 40);
            var hat = SceneBuilder.Sprite("crown", 460, 32);
            var doll = scene.Add<PaperDollScript>("PaperDoll");
            doll.tailGroup = new[] { Group(scene, "Tails", tail) };
            doll.hatGroup = new[] { Group(scene, "Caps", SceneBuilder.Sprite("cap", 23, 23)), Group(scene, "Crowns", hat) };
            var show = Preview(scene, doll, 1);
            // Load only activates objects added since the last Load, here the doll and the
            // preview, so they wake after slot Y exists.
            scene.Load();
            Host.Frame();

            var images = show.GetComponentsInChildren<Image>(true);
            Image Part(string n) => System.Array.Find(images, i => i.name == n);
            Assert.Same(hat, Part("hat").sprite);
            // The crown is 460 x 32 pixels, so the preview sizes the hat rather than copying the
            // sprite's size.
            Assert.Equal(new Vector2(20, 32), Part("hat").GetComponent<RectTransform>().sizeDelta);
            Assert.Same(tail, Part("tail").sprite);
            Assert.True(Part("normalNell").gameObject.activeSelf);
            Assert.False(Part("nudeNell").gameObject.activeSelf);
            Assert.False(Part("cape").gameObject.activeSelf);
            Assert.False(Part("shoes").gameObject.activeSelf);
        }

        [Fact]
        public void AnEmptySlotHidesItsPreview()
        {
            var scene = new SceneBuilder();
            var show = Preview(scene, scene.Add<PaperDollScript>("PaperDoll"), 2);
            scene.Load();
            Host.Frame();

            // With no DataZ.json the preview turns its own object off.
            Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "DataZ.json")));
            Assert.False(show.gameObject.activeSelf);
        }
    }
}
