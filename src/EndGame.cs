/*
 * Shows the closing image with a skip button, keeps a looping song playing, and returns to the
 * main menu when the button is touched. Draw recomputes the scale and centring offset from the
 * viewport, stores them in the nested static Settings and records the button's screen position.
 * Update builds the button's hit rectangle from those stored values, so before the first Draw the
 * button is tested at position zero and scale 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System;
using System.Linq;

namespace JurassicDream
{
    class EndGame : DrawableGameComponent
    {
        Game game;

        public EndGame(Game game) : base(game)
        {
            this.game = game;

            LoadContent();
        }

        static class Settings
        {
            static Settings()
            {
                ScreenScale = 1f;
                ScreenCenterVector = Vector2.Zero; // Ustawienie wektora centrum ekranu na zero
            }

            public static float ScreenScale { get; set; }
            public static Vector2 ScreenCenterVector { get; set; }
        }

        public int maxWidth = GameSettings.screenWidth;
        public int maxHeight = GameSettings.screenHeight;

        Texture2D backgroundTexture;

        Texture2D button1Texture;
        Vector2 button1Position;

        TouchCollection touchCollection;

        protected override void LoadContent()
        {
            backgroundTexture = Tools.LoadTexture("end.jpg", GraphicsDevice);
            button1Texture = Tools.LoadTexture("intro/skip.png", GraphicsDevice);
        }


        /// <summary>
        /// Same fill-and-crop scaling as the choice screen: the larger ratio wins, so the image
        /// covers the screen and the offset goes negative on the cropped axis.
        /// </summary>
        private void SetupScale()
        {
            float screenWidth = GraphicsDevice.Viewport.Width;
            float screenHeight = GraphicsDevice.Viewport.Height;

            float scaleWidth = screenWidth / maxWidth;
            float scaleHeight = screenHeight / maxHeight;

            float scale = Math.Max(scaleWidth, scaleHeight);

            Settings.ScreenScale = scale;

            float scaledWidth = maxWidth * scale;
            float scaledHeight = maxHeight * scale;

            Settings.ScreenCenterVector = new Vector2((screenWidth - scaledWidth) / 2, (screenHeight - scaledHeight) / 2);
        }

        public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();

            SetupScale();

            Vector2 backgroundPosition = new Vector2(0, 0);
            spriteBatch.Draw(backgroundTexture, backgroundPosition * Settings.ScreenScale + Settings.ScreenCenterVector,
                null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

            Vector2 buttonPosition = new Vector2(682, 7);
            button1Position = buttonPosition * Settings.ScreenScale + Settings.ScreenCenterVector;
            spriteBatch.Draw(button1Texture, button1Position,
                null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

            spriteBatch.End();
        }

        bool TouchSelect(Rectangle target)
        {

            foreach (TouchLocation touch in touchCollection)
            {
                // A touch counts only in the Moved state, not in the Pressed state, and all four
                // comparisons are strict, so a touch exactly on an edge misses.
                if (touch.State == TouchLocationState.Moved &
                    touch.Position.X > target.Left & touch.Position.X < target.Right &
                    touch.Position.Y > target.Top & touch.Position.Y < target.Bottom)
                {
                    return true;
                }
            }
            return false;
        }

        public void Update()
        {
            // Checked on every Update, so the song is started again whenever playback is not
            // running; after the first load the content manager hands back the song it has already
            // loaded.
            if (MediaPlayer.State != MediaState.Playing)
            {
                MediaPlayer.Play(game.Content.Load<Song>("music3"));
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Volume = 1;
            }

            touchCollection = TouchPanel.GetState();

            if (GameState.stateGame == GameState.StateGame.EndGame)
            {
                // The hit rectangle is the button's scaled size at the position Draw stored, with
                // the casts truncating. For example, design point (682, 7) at scale 2 and offset
                // (0, -120) gives (1364, -106).
                bool czyTrafil = TouchSelect(new Rectangle((int)button1Position.X, (int)button1Position.Y,
                    (int)(button1Texture.Width * Settings.ScreenScale), (int)(button1Texture.Height * Settings.ScreenScale)));

                if (czyTrafil == true)
                {
                    MediaPlayer.Stop();
                    GameState.stateGame = GameState.StateGame.MainMenu;
                }
            }
        }
    }
}
