/*
 * Checks what happens when an item's trigger is touched: Nell picking items up into her four item
 * buttons, a mouse eating a diet item, and an ammo box flagging the stage script. Each test builds
 * its objects through SceneBuilder, loads them and runs the host for a tenth of a second so the
 * contacts fire. It then asserts on the resulting flags and on the item having been destroyed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    public class ItemTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so Host.Reset runs before each one.
        /// </summary>
        public ItemTests() => Host.Reset();

        // An item as the stage holds it: a trigger capsule with ItemScript, under its prefab's root.
        static ItemScript Item(SceneBuilder s, string itemName, Vector3 at, params object[] fields)
        {
            var root = s.Obj("Item_" + itemName);
            root.transform.position = at;
            var item = s.Add<ItemScript>(itemName, root.transform);
            item.gameObject.AddComponent<CapsuleCollider2D>().isTrigger = true;
            return SceneBuilder.With(item, new object[] { "itemName", itemName }.Concat(fields).ToArray());
        }

        [Fact]
        public void NellHoldsTheLastItemSheTouchedAndOnlyThatOne()
        {
            var s = new SceneBuilder();
            var nell = NellTests.Nell(s);
            // All four buttons start inactive; the asserts below expect the apple to light index 0
            // and the pan index 2.
            nell.itemButton = Enumerable.Range(0, 4).Select(i => s.Obj("ItemButton" + i, active: false)).ToArray();
            var apple = Item(s, "apple", Vector3.zero);
            s.Load();
            Host.Run(0.1f);

            Assert.True(nell.isGetApple);
            Assert.True(nell.itemButton[0].activeSelf);
            // Unity's bool conversion gives false for a destroyed object, so this asserts the
            // apple was removed on pickup.
            Assert.False(apple);

            // The pan comes from a second builder while the same nell is checked afterwards:
            // picking it up must clear the apple flag and its button, leaving only index 2 lit.
            var s2 = new SceneBuilder();
            var pan = Item(s2, "pan", Vector3.zero);
            s2.Load();
            Host.Run(0.1f);

            Assert.True(nell.isGetPan);
            Assert.False(nell.isGetApple);
            Assert.Equal(new[] { false, false, true, false }, nell.itemButton.Select(b => b.activeSelf));
            Assert.False(pan);
        }

        [Fact]
        public void KeyMouseTouchingADietItemEatsItAndIsNoLongerFat()
        {
            var s = new SceneBuilder();
            var mouse = s.Obj("KeyMouse");
            // Trigger contacts need a Rigidbody2D on one side, and a kinematic one is not pulled
            // by gravity, so the mouse stays on the item.
            mouse.AddComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Kinematic;
            mouse.AddComponent<BoxCollider2D>();
            var eat = mouse.AddComponent<MouseEatScript>();
            var ai = mouse.AddComponent<MouseScript>();
            eat.enabled = ai.enabled = false;                   // only their state is read here
            eat.count = 3;
            ai.isFat = true;
            var diet = Item(s, "diet", Vector3.zero);
            s.Load();
            Host.Run(0.1f);

            Assert.Equal(0, eat.count);
            Assert.False(ai.isFat);
            // The diet's root, not just its ItemScript child, is expected to be destroyed.
            Assert.False(diet.transform.parent.gameObject);
        }

        [Fact]
        public void AnAmmoBoxTellsTheStageSystemOfTheSceneItIsIn()
        {
            // The scene at build index 3 is loaded first, so the ammo box runs inside that scene.
            SceneManager.LoadScene(3);
            Host.Frame();
            var s = new SceneBuilder();
            var nell = NellTests.Nell(s);
            nell.itemButton = new[] { s.Obj("ItemButton0") };
            var stage = s.Add<StageSystemScript1_2>("StageClear");
            // Disabled so it runs no per-frame code of its own; only the flag set through the ammo
            // box's effectObj is read.
            stage.enabled = false;
            Item(s, "bangAmmo", Vector3.zero, "effectObj", new[] { stage.gameObject });
            s.Load();
            Host.Run(0.1f);

            Assert.True(stage.isGetAmmoBox);
        }
    }
}
