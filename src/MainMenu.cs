/*
 * Main menu screen: Draw lays out the background and play button in an 800 by 480 design space
 * scaled to the viewport, and in the Quit state it draws a confirmation panel with two buttons
 * over the menu. Draw stores the scaled button positions in fields, and Update reuses them to
 * build touch rectangles, so hit areas follow what was last drawn. Update also keeps the song
 * playing and changes GameState.stateGame from MainMenu to ChooseGrp, or from Quit to Exit or back
 * to MainMenu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System;

namespace JurassicDream
{
    class MainMenu : DrawableGameComponent
    {
        //definiowanie zmiennych
        Game game;
        /// <summary>
        /// Loaded once in LoadContent and drawn at ScreenScale; the play, up1 and quit images are
        /// only drawn and never hit-tested.
        /// </summary>
        Texture2D backgroundTexture, button1Texture, backTexture, up1Texture,
           bt1Texture, bt2Texture, playTexture, quitTexture;

        /// <summary>
        /// Screen-space positions written by Draw and read by Update for hit rectangles; before the
        /// first Draw they are Vector2.Zero.
        /// </summary>
        Vector2 button1Position, bt1Position, bt2Position;
        /// <summary>
        /// Design resolution that the layout coordinates refer to; SetupScale divides the viewport
        /// size by these values.
        /// </summary>
        public int
            maxWidth = GameSettings.screenWidth,
            maxHeight = GameSettings.screenHeight;

        /// <summary>
        /// Touch snapshot taken at the start of Update and scanned by TouchSelect.
        /// </summary>
        TouchCollection touchCollection;

        /// <summary>
        /// Static, so the scale and offset are shared by all MainMenu instances and recomputed on
        /// every Draw.
        /// </summary>
        private static class Settings
        {
            public static float ScreenScale { get; set; }
            public static Vector2 ScreenCenterVector { get; set; }

            static Settings()
            {
                ScreenScale = 1.0f;
                ScreenCenterVector = Vector2.Zero;
            }
        }

        /// <summary>
        /// Fits the design area to the viewport using the larger axis ratio, so the area covers the
        /// screen and may overflow one axis. Example: 1280x720 gives ratios 1.6 and 1.5, scale 1.6,
        /// scaled size 1280x768 and offset (0, -24), cropping 24 pixels at the top and bottom.
        /// </summary>
        private void SetupScale()
        {
            var widthScale = (float)GraphicsDevice.Viewport.Width / maxWidth;
            var heightScale = (float)GraphicsDevice.Viewport.Height / maxHeight;

            var scale = Math.Max(widthScale, heightScale);
            Settings.ScreenScale = scale;

            var scaledWidth = maxWidth * scale;
            var scaledHeight = maxHeight * scale;

            // Half the leftover space on each axis; it is negative when the scaled area is larger,
            // which centres the overflow.
            Settings.ScreenCenterVector = new Vector2(
                (GraphicsDevice.Viewport.Width - scaledWidth) / 2,
                (GraphicsDevice.Viewport.Height - scaledHeight) / 2);
        }

        //konstruktor
        public MainMenu(Game game) : base(game)
        {
            this.game = game;
            // Textures are loaded here in the constructor, so game.Content must be ready when
            // MainMenu is created.
            LoadContent();
        }

        //LoadContent
        protected override void LoadContent()
        {
            backgroundTexture = game.Content.Load<Texture2D>("screen");
            button1Texture = game.Content.Load<Texture2D>("button1");
            backTexture = game.Content.Load<Texture2D>("bg55");
            up1Texture = game.Content.Load<Texture2D>("up1");
            bt1Texture = game.Content.Load<Texture2D>("bt1");
            bt2Texture = game.Content.Load<Texture2D>("bt2");
            quitTexture = game.Content.Load<Texture2D>("quit");
            playTexture = game.Content.Load<Texture2D>("play");

        }

        //Draw
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();
            // Recomputed every frame, so a changed viewport takes effect on the next draw.
            SetupScale();
            Vector2 position = new Vector2(0, 0);
            // Every element maps its design coordinate as position * scale + offset and is drawn
            // at the same scale, which keeps the layout proportional.
            spriteBatch.Draw(backgroundTexture, (position * Settings.ScreenScale) + Settings.ScreenCenterVector, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

            position = new Vector2 (141, 335);
            // Stored so that Update hit-tests the button where it was drawn, with the texture size
            // times the scale.
            button1Position = (position * Settings.ScreenScale) + Settings.ScreenCenterVector;
            spriteBatch.Draw(button1Texture, button1Position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);
           
            position = new Vector2(209, 347);
            position = (position * Settings.ScreenScale) + Settings.ScreenCenterVector;
            spriteBatch.Draw(playTexture, position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);
            // In the Quit state the confirmation panel is drawn over the menu, which stays drawn
            // underneath.
            if (GameState.stateGame == GameState.StateGame.Quit)
            {
                position = new Vector2(0, 0);
                spriteBatch.Draw(backTexture, (position * Settings.ScreenScale) + Settings.ScreenCenterVector, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

                position = new Vector2(237, 120);
                position = (position * Settings.ScreenScale) + Settings.ScreenCenterVector;
                spriteBatch.Draw(up1Texture, position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

                // In Update, bt1 leads to Exit and bt2 returns to the menu; both positions are
                // kept for those hit tests.
                bt1Position = new Vector2(440, 279);
                bt1Position = (bt1Position * Settings.ScreenScale) + Settings.ScreenCenterVector;
                spriteBatch.Draw(bt1Texture, bt1Position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);
              
                bt2Position = new Vector2(318, 279);
                bt2Position = (bt2Position * Settings.ScreenScale) + Settings.ScreenCenterVector;
                spriteBatch.Draw(bt2Texture, bt2Position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

                position = new Vector2(257, 186);
                position = (position * Settings.ScreenScale) + Settings.ScreenCenterVector;
                spriteBatch.Draw(quitTexture, position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);
            }
            spriteBatch.End();

        }
        //metoda klawisza wybierz
        bool TouchSelect(Rectangle target)
        {

            foreach (TouchLocation tl in touchCollection)
            {
                // Non-short-circuit & evaluates every test, and strict comparisons exclude touches
                // exactly on the border. Only touches in the Pressed state count, so holding a
                // finger down does not fire again.
                if (tl.State == TouchLocationState.Pressed &
                    tl.Position.X > target.Left &
                    tl.Position.X < target.Right &
                    tl.Position.Y > target.Top &
                    tl.Position.Y < target.Bottom)
                {
                    // Returns on the first matching touch; with no touches the loop does not run
                    // and the result is false.
                    return true;
                }
            }
            return false;
        }
        //metoda Update
        public void Update()
        {

            // Whenever the player is not Playing, including after the Stop in the Quit branch,
            // this call loads the song and starts it again.
            if (MediaPlayer.State != MediaState.Playing)
            {
                MediaPlayer.Play(game.Content.Load<Song>("music2"));
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Volume = 1f;
            }

            // Refreshed once per Update, so every TouchSelect call in this pass sees the same
            // touches.
            touchCollection = TouchPanel.GetState();

            if (GameState.stateGame == GameState.StateGame.MainMenu)
            {
                // The rectangle comes from the position stored by the last Draw and the texture
                // size scaled by ScreenScale.
                if (TouchSelect(new Rectangle(
                  (int)button1Position.X, (int)button1Position.Y,
                 (int)(button1Texture.Width * Settings.ScreenScale),
                  (int)(button1Texture.Height * Settings.ScreenScale))))
                {
                    GameState.stateGame = GameState.StateGame.ChooseGrp;
                }
            }

            else if (GameState.stateGame == GameState.StateGame.Quit)
            {
                if (TouchSelect(new Rectangle(
                  (int)bt1Position.X, (int)bt1Position.Y,
                 (int)(bt1Texture.Width * Settings.ScreenScale),
                  (int)(bt1Texture.Height * Settings.ScreenScale))))
                {
                    MediaPlayer.Stop();
                    GameState.stateGame = GameState.StateGame.Exit;
                }

                // This test runs after the bt1 test in the same pass, so if both rectangles
                // contain the touch the state ends as MainMenu.
                if (TouchSelect(new Rectangle(
                  (int)bt2Position.X, (int)bt2Position.Y,
                 (int)(bt2Texture.Width * Settings.ScreenScale),
                  (int)(bt2Texture.Height * Settings.ScreenScale))))
                {
                    GameState.stateGame = GameState.StateGame.MainMenu;
                }
            }

        }
    }
}
