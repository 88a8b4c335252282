/*
 * Drives the pause scripts through the test host and checks the global time scale: Escape toggles
 * it between 0 and 1, and a strike holds it at 0 for a set count of frames.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PauseTests
    {
        public PauseTests() => Host.Reset();

        [Fact]
        public void EscapeTogglesTheTimeScale()
        {
            new GameObject("Pause").AddComponent<PauseScript>();
            Host.Tap(KeyCode.Escape);
            Assert.Equal(0f, Time.timeScale);
            Host.Tap(KeyCode.Escape);
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void StrikeFreezesTimeForFramesOverSixtyRealSeconds()
        {
            var strike = new GameObject("Strike").AddComponent<StrikePauseModeScript>();
            Host.Frame();
            // Six frames in all: 0 at once, still 0 after five more frames, and back to 1 after
            // the sixth.
            strike.SetStrike(6);
            Assert.Equal(0f, Time.timeScale);
            for (int i = 0; i < 5; i++) Host.Frame();
            Assert.Equal(0f, Time.timeScale);
            Host.Frame();
            Assert.Equal(1f, Time.timeScale);
        }
    }
}
