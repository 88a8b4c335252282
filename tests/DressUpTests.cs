/*
 * Builds the dress-up screen in code and checks that its tabs, item buttons, previews and the
 * stored outfit stay in step. For each of eight parts, Build creates a grid run by that part's
 * EquipmentItem script, found by name in the game assembly. It also gives each part eleven item
 * buttons that invoke equipmentItem01 to equipmentItem11, an equipped label and a preview spot,
 * then hands the arrays to EquipmentLabelScript. A part's outfit is kept in PlayerPrefs as a Group
 * and a Number key, with -1 in both meaning nothing worn. Wear and NothingWorn must run before
 * Build, because the screen reads those keys when it opens.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class DressUpTests
    {
        public DressUpTests() => Host.Reset();

        // The parts in the order of EquipmentLabelScript's tabs, with the PlayerPrefs key each part writes.
        static readonly string[] Parts = { "Hat", "Clother", "Trousers", "Shoes", "Ornament", "Pendants", "Cape", "Face" };
        /// <summary>
        /// Index-aligned with Parts. Ornament writes nellFaceOrnament, so a key is not always
        /// "nell" followed by the part name.
        /// </summary>
        static readonly string[] Keys = { "nellHat", "nellClother", "nellTrousers", "nellShoes", "nellFaceOrnament", "nellPendants", "nellCape", "nellFace" };

        /// <summary>
        /// Every array is indexed by part in the Parts order, and items holds eleven buttons per
        /// part.
        /// </summary>
        class Room
        {
            public Button[] tabs;
            public GameObject[] labels, grids, equipped;
            public Button[][] items;
            public Transform[] preview;
        }

        // The dress-up screen: a tab and its label per part; per part a grid of item buttons (each with its
        // picture "image", a sprite named for it) run by the part's script, the part's "equipped" label and
        // the preview spot where the worn part is shown.
        static Room Build()
        {
            var s = new SceneBuilder();
            var r = new Room { tabs = new Button[8], labels = new GameObject[8], grids = new GameObject[8], equipped = new GameObject[8],
                items = new Button[8][], preview = new Transform[8] };
            var tabs = s.Add<EquipmentLabelScript>("EquipmentLabel");
            for (int p = 0; p < 8; p++)
            {
                r.grids[p] = s.Obj(Parts[p] + "Grid");
                // The type is looked up by the name EquipmentItem_<Part>Script, so each entry in
                // Parts must match such a type in the assembly that holds EquipmentLabelScript.
                var script = (MonoBehaviour)r.grids[p].AddComponent(typeof(EquipmentLabelScript).Assembly.GetType("EquipmentItem_" + Parts[p] + "Script"));
                // Only the first part's label starts active, which matches the screen opening on
                // the first tab.
                r.labels[p] = s.Obj(Parts[p] + "Label", tabs.transform, p == 0);
                // Equipped labels start inactive and without a parent. Wearing an item moves the
                // label under that item's button, as the tests check through transform.parent.
                r.equipped[p] = s.Obj("Equipped" + Parts[p], null, false);
                r.preview[p] = s.Obj(Parts[p] + "Show").transform;
                r.items[p] = new Button[11];
                for (int i = 0; i < 11; i++)
                {
                    // The 00 format yields equipmentItem01 through equipmentItem11. The lambda
                    // captures this iteration's method and script, so each button calls its own
                    // item.
                    var method = script.GetType().GetMethod($"equipmentItem{i + 1:00}");
                    r.items[p][i] = ShopTests.Button(s, Parts[p] + (i + 1), r.grids[p].transform, () => method.Invoke(script, null));
                    // Each button gets a child named image whose sprite is named after the part
                    // and its 1-based number, for example Cape8 for index 7. Shown later reads
                    // these names back from the preview.
                    s.Add<Image>("image", r.items[p][i].transform).sprite = SceneBuilder.Sprite(Parts[p] + (i + 1), 32, 32);
                }
                // isEquipmentItem starts all false, so any worn state comes from PlayerPrefs when
                // the screen opens.
                SceneBuilder.With(script, "equipmentItemLabel", r.equipped[p], "equipmentItem", r.items[p].Select(b => b.gameObject).ToArray(),
                    "isEquipmentItem", new bool[11], "targetShowPosition", r.preview[p]);
                // Tabs invoke methods such as HatButtonPush or CapeButtonPush on the label script,
                // named by the part.
                var push = typeof(EquipmentLabelScript).GetMethod(Parts[p] + "ButtonPush");
                r.tabs[p] = ShopTests.Button(s, Parts[p] + "Tab", tabs.transform, () => push.Invoke(tabs, null));
            }
            SceneBuilder.With(tabs, "label", r.labels, "itemGrid", r.grids, "clickSound", ShopTests.Sound(s, "Click"));
            s.Load();
            // One frame runs before returning, so tests see the screen as it opens, with the
            // stored outfit already applied.
            Host.Frame();
            return r;
        }

        static void Wear(int part, int group, int number)
        {
            // Writing -1 to both keys stands for nothing worn in that part, which is the value the
            // take-off assertions expect.
            PlayerPrefs.SetInt(Keys[part] + "Group", group);
            PlayerPrefs.SetInt(Keys[part] + "Number", number);
        }

        static void NothingWorn()
        {
            for (int p = 0; p < 8; p++) Wear(p, -1, -1);
        }

        // An item button acts on a press after a pause, then lets no press through for 0.2 s (its button time).
        static void Press(Button item)
        {
            // The 0.3 s wait outlasts the 0.2 s button time left by any earlier press. The frame
            // after the click lets the result show before the caller asserts.
            Host.Run(0.3f);
            Host.Click(item);
            Host.Frame();
        }

        /// <summary>
        /// Joins the sprite names of the active Images under the preview spot. An empty string
        /// means nothing is shown, and a single name means exactly one item is shown.
        /// </summary>
        static string Shown(Transform preview) => string.Join(",", preview.GetComponentsInChildren<Image>().Select(i => i.sprite.name));

        [Fact]
        public void PressingACapeWearsItAndPressingItAgainTakesItOff()
        {
            NothingWorn();
            var r = Build();
            // Tab 6 is Cape. Item index 7, the eighth cape, is stored as group 1, number 1.
            Host.Click(r.tabs[6]);
            Press(r.items[6][7]);
            Assert.Equal(1, PlayerPrefs.GetInt("nellCapeGroup"));
            Assert.Equal(1, PlayerPrefs.GetInt("nellCapeNumber"));
            Assert.True(r.equipped[6].activeSelf);
            Assert.Same(r.items[6][7].transform, r.equipped[6].transform.parent);
            Assert.Equal("Cape8", Shown(r.preview[6]));

            Press(r.items[6][7]);
            Assert.Equal(-1, PlayerPrefs.GetInt("nellCapeGroup"));
            Assert.Equal(-1, PlayerPrefs.GetInt("nellCapeNumber"));
            Assert.False(r.equipped[6].activeSelf);
            Assert.Null(r.equipped[6].transform.parent);
            Assert.Empty(Shown(r.preview[6]));
        }

        [Fact]
        public void EachTabShowsOnlyItsOwnPartsGridAndLabel()
        {
            NothingWorn();
            var r = Build();
            // On opening, only the first part's grid is active.
            Assert.Equal(new[] { true, false, false, false, false, false, false, false }, r.grids.Select(g => g.activeSelf));
            // Going from the last tab down means every tab, the first included, is clicked while a
            // different one is showing.
            for (int p = 7; p >= 0; p--)
            {
                Host.Click(r.tabs[p]);
                Assert.Equal(Enumerable.Range(0, 8).Select(i => i == p), r.grids.Select(g => g.activeSelf));
                Assert.Equal(Enumerable.Range(0, 8).Select(i => i == p), r.labels.Select(g => g.activeSelf));
            }
        }

        // Per part: an item replaces the part's other item; pressing the worn item again takes it off (-1), but a
        // press within 0.2 s of the last is not let through. Each part's group and number of the second item pressed.
        [Theory]
        [InlineData(0, 5, 1, 0)]
        [InlineData(1, 4, 1, 1)]
        [InlineData(2, 1, 1, 0)]
        [InlineData(3, 2, 2, 0)]
        [InlineData(4, 3, 0, 3)]
        [InlineData(5, 4, 0, 4)]
        [InlineData(6, 8, 1, 2)]
        [InlineData(7, 0, 0, 0)]
        public void EachPartWearsOneItemAtATimeAndTakesItOffWhenPressedAgain(int part, int item, int group, int number)
        {
            NothingWorn();
            var r = Build();
            Host.Click(r.tabs[part]);
            // When the tested item is not the first, the first item is worn beforehand. The second
            // press then shows replacement, with the preview holding only the new item, rather
            // than a toggle.
            if (item != 0)
            {
                Press(r.items[part][0]);
                Assert.Equal(Parts[part] + "1", Shown(r.preview[part]));
            }
            Press(r.items[part][item]);
            Assert.Equal(group, PlayerPrefs.GetInt(Keys[part] + "Group"));
            Assert.Equal(number, PlayerPrefs.GetInt(Keys[part] + "Number"));
            Assert.Equal(Parts[part] + (item + 1), Shown(r.preview[part]));
            Assert.Same(r.items[part][item].transform, r.equipped[part].transform.parent);

            Press(r.items[part][item]);
            Assert.Equal(-1, PlayerPrefs.GetInt(Keys[part] + "Group"));
            Assert.Equal(-1, PlayerPrefs.GetInt(Keys[part] + "Number"));
            Assert.Empty(Shown(r.preview[part]));

            // This click skips Press's wait, so it lands within 0.2 s of the take-off and must not
            // put the item back on.
            Host.Click(r.items[part][item]);
            Assert.Equal(-1, PlayerPrefs.GetInt(Keys[part] + "Group"));
        }

        [Fact]
        public void TheScreenOpensWithTheStoredPartsWorn()
        {
            NothingWorn();
            // Cape 1/1 is the eighth cape and hat 1/0 is the sixth hat, the same pairs the theory
            // rows give for those items.
            Wear(6, 1, 1);
            Wear(0, 1, 0);
            var r = Build();
            Assert.Same(r.items[6][7].transform, r.equipped[6].transform.parent);
            Assert.Equal("Cape8", Shown(r.preview[6]));
            Assert.Equal("Hat6", Shown(r.preview[0]));
            Assert.Empty(Shown(r.preview[1]));
        }

        // Nell in a stage, her paper doll on: each part group holds three pieces, each with its animator.
        [Fact]
        public void InAStageNellWearsThePartsTheDressUpStored()
        {
            NothingWorn();
            // Clothes group 1, number 2; cape group 1, number 1; face group 0, number 0. The hat
            // stays at -1 from NothingWorn.
            Wear(1, 1, 2);
            Wear(6, 1, 1);
            Wear(7, 0, 0);
            var s = new SceneBuilder();
            var nell = NellTests.Nell(s);
            var doll = s.Add<PaperDollScript>("PaperDoll");
            // Every public field of PaperDollScript gets two groups of three inactive animator
            // pieces, named after the field, group and index. Piece(groups, g, i) therefore finds
            // the object for a stored group g and number i.
            foreach (var field in typeof(PaperDollScript).GetFields())
                field.SetValue(doll, Enumerable.Range(0, 2).Select(g =>
                {
                    var group = s.Add<PaperObjectScript>(field.Name + g, doll.transform);
                    group.paperDoll = Enumerable.Range(0, 3).Select(i => s.Add<Animator>(field.Name + g + "_" + i, group.transform, false).gameObject).ToArray();
                    return group.gameObject;
                }).ToArray());
            SceneBuilder.With(nell, "paperDollScript", doll, "isUsePaperDoll", true);
            s.Load();
            // With isUsePaperDoll on, the stage frames over 0.1 s hide Nell's original renderer
            // and show the nude body with the stored pieces on it.
            Host.Run(0.1f);

            GameObject Piece(GameObject[] groups, int g, int i) => groups[g].GetComponent<PaperObjectScript>().paperDoll[i];
            Assert.False(nell.originalNell.enabled);
            Assert.True(nell.nellNude.gameObject.activeSelf);
            // The worn clothes piece also becomes Nell's clothes animator. The cape is shown in
            // both its behind and ahead groups.
            Assert.Same(Piece(doll.clothesGroup, 1, 2), nell.nellClotherAnimator.gameObject);
            Assert.True(Piece(doll.clothesGroup, 1, 2).activeSelf);
            Assert.True(Piece(doll.capeGroup, 1, 1).activeSelf);
            Assert.True(Piece(doll.capeGroupAhead, 1, 1).activeSelf);
            Assert.True(Piece(doll.faceShapeGroup, 0, 0).activeSelf);
            // With the hat stored as -1, both the hat animator's object and the hat pieces stay
            // hidden, and so do the cape pieces that were not stored.
            Assert.False(nell.nellHatAnimator.gameObject.activeSelf);
            Assert.False(Piece(doll.hatGroup, 0, 0).activeSelf);
            Assert.False(Piece(doll.capeGroup, 0, 0).activeSelf);
        }
    }
}
