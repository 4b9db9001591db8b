/*
 * These are end-to-end tests that drive the real game through Rig. Each test builds the game at a
 * chosen screen, feeds touches, the Back key and frames, and then checks GameState.stateGame,
 * console output or one back-buffer pixel. Touch points are fixed screen positions, and the
 * colours are the exact pixel values the tests expect at fixed points, so layout or art changes
 * break these tests. The tests share static state such as GameState.stateGame and Game.Activity,
 * so they depend on Rig's assembly setting that runs tests one at a time.
 */
using System;
using System.IO;
using System.Reflection;
using AdMobBuddy;
using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;
using State = JurassicDream.GameState.StateGame;

namespace JurassicDream.Tests
{
    public class JobTests
    {
        static readonly Color classicHero = new Color(0xe0, 0x40, 0xfb), bit8Hero = new Color(0x00, 0xe5, 0xff);
        internal static readonly Color knob = new Color(0xff, 0xeb, 0x3b);

        /// <summary>
        /// Console.Out is restored in finally, so a throwing action still leaves the console as it
        /// was, and the text written during the action is returned.
        /// </summary>
        static string Output(Action action)
        {
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            try { action(); } finally { Console.SetOut(console); }
            return output.ToString();
        }

        [Fact]
        public void StartCreatesTheGameRegistersAdsAndShowsConsentOnce()
        {
            string output = Output(() => Launcher.Main(new[] { "Exit" }));

            // The launched game is reachable only through Activity1's private _game field on the
            // current Game.Activity, so reflection fetches it, and using disposes it when the test
            // ends.
            using var game = (Game)typeof(Activity1).GetField("_game", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game.Activity);
            Assert.NotNull(game.Services.GetService<IAdManager>());
            // Assert.Single fails both when the form is never shown and when it is shown more than
            // once.
            Assert.Single(output.Split('\n'), line => line.Contains("consent form was shown"));
        }

        [Fact]
        public void IntroSkipButtonLeadsToMainMenu()
        {
            using var rig = new Rig(State.Intro);
            // 200 frames of 0.05 s advance the clock by 10 seconds before the skip press.
            rig.Frames(200, 0.05);
            rig.Touch(TouchLocationState.Pressed, 737, 25);
            rig.Frames(1);
            Assert.Equal(State.MainMenu, GameState.stateGame);
        }

        [Fact]
        public void IntroLeftToRunEndsInMainMenu()
        {
            using var rig = new Rig(State.Intro);
            // The loop allows at most 5000 × 0.1 s = 500 simulated seconds and stops as soon as
            // the state leaves Intro.
            for (int i = 0; i < 5000 && GameState.stateGame == State.Intro; i++)
                rig.Frames(1, 0.1);
            Assert.Equal(State.MainMenu, GameState.stateGame);
        }

        [Fact]
        public void MainMenuPlayButtonLeadsToStyleChoice()
        {
            using var rig = new Rig(State.MainMenu);
            rig.Frames(1);
            rig.Touch(TouchLocationState.Pressed, 240, 370);
            rig.Frames(1);
            Assert.Equal(State.ChooseGrp, GameState.stateGame);

            // A finger that stays down at the same point for three more frames must not count as a
            // press on the new screen.
            rig.Touch(TouchLocationState.Moved, 240, 370);
            rig.Frames(3);
            Assert.Equal(State.ChooseGrp, GameState.stateGame);
        }

        [Fact]
        public void BackOpensQuitDialogWhoseButtonsReturnOrEnd()
        {
            using var rig = new Rig(State.MainMenu);
            // Back is held for exactly one frame and then released, so the held-key check does not
            // reopen the dialog later.
            rig.Back(true);
            rig.Frames(1);
            rig.Back(false);
            Assert.Equal(State.Quit, GameState.stateGame);

            rig.Touch(TouchLocationState.Pressed, 368, 304);
            rig.Frames(1);
            Assert.Equal(State.MainMenu, GameState.stateGame);

            rig.Back(true);
            rig.Frames(1);
            rig.Back(false);
            rig.Touch(TouchLocationState.Pressed, 490, 304);
            rig.Frames(1);
            Assert.Equal(State.Exit, GameState.stateGame);
        }

        [Theory]
        [InlineData(220, false)]
        [InlineData(580, true)]
        public void StyleChoiceRequestsAnAdAndStartsTheLevelInThatStyle(int x, bool bit8)
        {
            using var rig = new Rig(State.ChooseGrp);
            rig.Touch(TouchLocationState.Pressed, x, 300);
            string output = Output(() => rig.Frames(1));

            Assert.Equal(State.GameLevel, GameState.stateGame);
            Assert.Contains("interstitial ad requested", output);
            Assert.Equal(bit8 ? bit8Hero : classicHero, rig.Pixel(32, 240));
        }

        [Fact]
        public void HoldingJoystickRightMovesHeroToEndGame()
        {
            using var rig = new Rig(State.ChooseGrp);
            rig.Touch(TouchLocationState.Pressed, 220, 300);
            rig.Frames(2);
            rig.Touch(TouchLocationState.Released, 220, 300);
            // The classic style is picked first, and the finger is lifted before the joystick is
            // touched.
            rig.Frames(1);

            rig.Touch(TouchLocationState.Pressed, 80, 400);
            rig.Frames(1);
            rig.Touch(TouchLocationState.Moved, 130, 400);
            // This is a drag of 50 px to the right from the joystick base, held for up to 400
            // frames of 1/60 s, about 6.7 s.
            for (int i = 0; i < 400 && GameState.stateGame == State.GameLevel; i++)
                rig.Frames(1);
            Assert.Equal(State.EndGame, GameState.stateGame);
        }

        [Fact]
        public void EndGameSkipButtonLeadsToMainMenu()
        {
            using var rig = new Rig(State.EndGame);
            rig.Frames(1);
            rig.Touch(TouchLocationState.Pressed, 737, 25);
            rig.Frames(2);
            Assert.Equal(State.MainMenu, GameState.stateGame);
        }

        [Fact]
        public void TestScreenDragFromBaseSetsDirection()
        {
            using var rig = new Rig(State.Test);
            rig.Touch(TouchLocationState.Pressed, 80, 400);
            rig.Frames(1);
            rig.Touch(TouchLocationState.Moved, 130, 400);
            rig.Frames(1);
            Assert.Equal(knob, rig.Pixel(125, 400));

            // Dragging back onto the base must take the knob colour away from x 125.
            rig.Touch(TouchLocationState.Moved, 80, 400);
            rig.Frames(1);
            Assert.NotEqual(knob, rig.Pixel(125, 400));
        }
    }
}
