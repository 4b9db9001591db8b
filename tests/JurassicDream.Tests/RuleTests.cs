/*
 * Tests the rules behind the screens through Rig: the joystick's dead zone and its choice of one
 * axis, the style-choice hit areas on a wider back buffer, and the frame format that
 * SpriteSheetLoader reads. The loader test writes rule.png and rule.txt into the program's Assets
 * folder, which AssetManager.Open reads from, and it overwrites them on every run.
 */
using System;
using System.Globalization;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;
using State = JurassicDream.GameState.StateGame;

namespace JurassicDream.Tests
{
    public class RuleTests
    {
        [Fact]
        public void JoystickDeadZoneAndAxisChoice()
        {
            using var rig = new Rig(State.Test);
            rig.Touch(TouchLocationState.Pressed, 80, 400);
            rig.Frames(1);

            // An offset of (8, 3) from the base must show the knob neither to the right nor below.
            rig.Touch(TouchLocationState.Moved, 88, 403);
            rig.Frames(1);
            Assert.NotEqual(JobTests.knob, rig.Pixel(125, 400));
            Assert.NotEqual(JobTests.knob, rig.Pixel(80, 445));

            // For an offset of (20, 30) the vertical part is larger, so the knob is expected only
            // at the lower point (80, 445).
            rig.Touch(TouchLocationState.Moved, 100, 430);
            rig.Frames(1);
            Assert.Equal(JobTests.knob, rig.Pixel(80, 445));
        }

        [Fact]
        public void StyleChoiceHitAreasFollowTheCentreOffset()
        {
            using var rig = new Rig(State.ChooseGrp);
            var graphics = (GraphicsDeviceManager)rig.Services.GetService<IGraphicsDeviceManager>();
            // A windowed 2400×1080 back buffer moves the buttons, so the press at (1731, 510) only
            // hits if the hit areas move with them.
            graphics.IsFullScreen = false;
            graphics.PreferredBackBufferWidth = 2400;
            graphics.PreferredBackBufferHeight = 1080;
            graphics.ApplyChanges();
            rig.Frames(1);

            rig.Touch(TouchLocationState.Pressed, 1731, 510);
            rig.Frames(1);
            Assert.Equal(State.GameLevel, GameState.stateGame);
        }

        [Fact]
        public void SpriteSheetLoaderParsesFramesInAnyCulture()
        {
            using var rig = new Rig(State.Test);
            string assets = Path.Combine(AppContext.BaseDirectory, "Assets");
            File.Copy(Path.Combine(assets, "hero0.png"), Path.Combine(assets, "rule.png"), true);
            // The header comment and the blank line must be skipped. For up, pivot 0.25 × w 20 = 5
            // and 0.75 × h 40 = 30, which gives the expected origin (5, 30).
            File.WriteAllText(Path.Combine(assets, "rule.txt"),
                "# name;rotated;x;y;w;h;width;height;pivotX;pivotY\n\nrot;1;0;0;20;40;40;20;0.25;0.75\nup;0;64;0;20;40;20;40;0.25;0.75\n");
            var culture = CultureInfo.CurrentCulture;
            // Polish culture writes decimals with a comma, so the test passes only if the loader
            // parses "0.25" independently of the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                var sheet = new SpriteSheetLoader(rig.Content, rig.GraphicsDevice).Load("rule.png");
                Assert.Equal(new Vector2(5, 10), sheet.Sprite("rot").Origin);
                Assert.True(sheet.Sprite("rot").IsRotated);
                Assert.Equal(new Vector2(5, 30), sheet.Sprite("up").Origin);
                Assert.Equal(new Rectangle(64, 0, 20, 40), sheet.Sprite("up").SourceRectangle);
            }
            finally { CultureInfo.CurrentCulture = culture; }

            // CRLF line endings and trailing blank lines must still parse.
            File.WriteAllText(Path.Combine(assets, "rule.txt"), "up;0;64;0;20;40;20;40;0.25;0.75\r\n\r\n");
            Assert.Equal(new Rectangle(64, 0, 20, 40), new SpriteSheetLoader(rig.Content, rig.GraphicsDevice).Load("rule.png").Sprite("up").SourceRectangle);

            // This line has nine fields instead of ten, so loading must throw
            // InvalidDataException.
            File.WriteAllText(Path.Combine(assets, "rule.txt"), "bad;0;0;0;20;40;20;40;0.5\n");
            Assert.Throws<InvalidDataException>(() => new SpriteSheetLoader(rig.Content, rig.GraphicsDevice).Load("rule.png"));
        }
    }
}
