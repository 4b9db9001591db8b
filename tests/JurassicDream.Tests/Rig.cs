/*
 * Builds the game for tests without calling Run. The constructor creates an activity, sets the
 * starting screen, registers an ad manager and runs one frame, so LoadContent has built the
 * screens. Frames then calls Update and Draw directly with a GameTime taken from the class's own
 * clock. Touch and Back feed input, and Pixel reads the back buffer left by the last Draw. The
 * assembly attribute turns off parallel tests because the game's state is static.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using AdMobBuddy;
using AdMobBuddy.Android;
using Android.App;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JurassicDream.Tests
{
    /// <summary>
    /// The game with the services Activity1 gives it, stepped a frame at a time on a made-up clock.
    /// </summary>
    class Rig : JurassicDream
    {
        class RigActivity : AndroidGameActivity
        {
            public RigActivity() => OnCreate(null);
        }

        TimeSpan czas;

        public Rig(GameState.StateGame start)
        {
            new RigActivity();
            GameState.stateGame = start;
            Services.AddService(typeof(IAdManager), new AdMobAdapter(null, "", "", "", "", false));
            RunOneFrame();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // GL contexts are deleted in the next game's Run loop, by then against an SDL that has quit.
            ((List<IntPtr>)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
        }

        public void Frames(int count, double seconds = 1 / 60.0)
        {
            for (int i = 0; i < count; i++)
            {
                // The total time grows by one step per frame, so three frames at the default give
                // 0.05 s in total and 1/60 s elapsed each.
                czas += TimeSpan.FromSeconds(seconds);
                var gameTime = new GameTime(czas, TimeSpan.FromSeconds(seconds));
                Update(gameTime);
                Draw(gameTime);
            }
        }

        public void Touch(TouchLocationState state, float x, float y) => TouchScreen.Touch(state, new Vector2(x, y));

        public void Back(bool down) => typeof(Keyboard).GetMethod("SetKeys", BindingFlags.Static | BindingFlags.NonPublic)
            .Invoke(null, new object[] { down ? new List<Keys> { Keys.Escape } : new List<Keys>() });

        public Color Pixel(int x, int y)
        {
            var data = new Color[1];
            GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), data, 0, 1);
            return data[0];
        }
    }
}
