/*
 * Checks two roguelike scripts on bare objects. Room slots build a random room as a child when
 * Nell comes near and hide their placeholder sprite; they stop building once the limit set on
 * RoguelikeCreateRoomScript is reached. The character controller swaps Nell's animator, UI, laser
 * group and dash wave among three characters on Q and E.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class RoguelikeTests
    {
        public RoguelikeTests() => Host.Reset();

        /// <summary>
        /// Returns the transforms parented directly to the slot, that is, the rooms it built.
        /// </summary>
        static Transform[] Rooms(GameObject slot) => Object.FindObjectsOfType<Transform>().Where(c => c.parent == slot.transform).ToArray();

        [Fact]
        public void NellNearingARoomSlotBuildsARandomRoomUntilTheRoomCountIsReached()
        {
            var nell = new GameObject("Nell");
            SceneBuilder.With(new GameObject("CreateRoomCheck").AddComponent<RoguelikeCreateRoomScript>(), "maxRoom", 2);
            var rooms = new[] { new GameObject("RoomA"), new GameObject("RoomB"), new GameObject("RoomC") };
            var slots = Enumerable.Range(1, 3).Select(i =>
            {
                var slot = new GameObject("RoomSlot" + i);
                slot.transform.position = new Vector3(60 * i, 0, 0);
                slot.AddComponent<SpriteRenderer>();
                // roomNumber 2 limits the pick to the first two of the three rooms, as the names
                // checked below show. The slots stand 60 units apart, at x 60, 120 and 180.
                SceneBuilder.With(slot.AddComponent<RoguelikeCreateScript>(), "roomNumber", 2, "groundGroup", rooms);
                return slot;
            }).ToArray();
            Host.Frame();
            Assert.Empty(Rooms(slots[0]));

            nell.transform.position = new Vector3(15, 0, 0);
            Host.Frame();
            var room = Assert.Single(Rooms(slots[0]));
            Assert.Contains(room.name, new[] { "RoomA(Clone)", "RoomB(Clone)" });
            Assert.Equal(new Vector3(60, 0, 0), room.position);
            Assert.False(slots[0].GetComponent<SpriteRenderer>().enabled);
            Assert.Empty(Rooms(slots[1]));

            nell.transform.position = new Vector3(200, 0, 0);
            // This build reaches maxRoom 2, so the third slot builds nothing but still hides its
            // sprite.
            Host.Frame();
            Assert.Single(Rooms(slots[1]));
            Assert.Empty(Rooms(slots[2]));
            Assert.False(slots[2].GetComponent<SpriteRenderer>().enabled);
        }

        [Fact]
        public void QAndESwapThePlayableCharacterInTurn()
        {
            var nell = new GameObject("Nell").AddComponent<Nell_Script>();
            // Nell's own script is disabled so that its own updates do not run during the test.
            nell.enabled = false;
            GameObject[] Three(string name) => Enumerable.Range(0, 3).Select(i => new GameObject(name + i)).ToArray();
            var anims = Three("Anim");
            foreach (var a in anims) a.AddComponent<Animator>();
            var ui = Three("UI");
            var lasers = Three("Laser").Select(g => g.AddComponent<LaserObjectGroup>()).ToArray();
            var waves = Three("Wave");
            var ctrl = SceneBuilder.With(new GameObject("CharacterCtrl").AddComponent<CharacterRoguelikeCtrlScript>(), "nell_Script", nell,
                "characterAnims", anims, "characterUI", ui, "characterButtonGroup", Three("Buttons"), "laserObjectGroups", lasers,
                "characterSpeedWave", waves, "characterSpeedWaveSound", Three("WaveSound").Select(g => g.AddComponent<AudioSource>()).ToArray());
            Host.Frame();
            Assert.True(anims[0].activeSelf);
            Assert.False(anims[1].activeSelf || anims[2].activeSelf);
            Assert.Same(anims[0].GetComponent<Animator>(), nell.anim);

            Host.Tap(KeyCode.Q);
            Host.Frame();
            // Q steps back from character 1 and wraps to 3. Nell counts characters from 1, so 3
            // selects index 2 of each array.
            Assert.Equal(3, nell.characterNumber);
            Assert.True(anims[2].activeSelf && ui[2].activeSelf);
            Assert.False(anims[0].activeSelf || ui[0].activeSelf);
            Assert.Same(lasers[2], nell.laserGroup);
            Assert.Same(lasers[2].gameObject, nell.laserMuzzle);
            Assert.Same(waves[2], nell.dashWaveEffect);

            Host.Tap(KeyCode.E);
            Host.Tap(KeyCode.E);
            Host.Frame();
            // Two E taps go from 3 to 1 and then to 2, so E steps forward and wraps after the last
            // character.
            Assert.Equal(2, ctrl.characterNumber);
            Assert.Same(anims[1].GetComponent<Animator>(), nell.anim);
            Assert.True(anims[1].activeSelf);
            Assert.False(anims[2].activeSelf);
        }
    }
}
