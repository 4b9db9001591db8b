/*
 * Shows a picture with two touch areas and, on a new touch in either, starts the level in one of
 * two variants. Draw derives a scale and centring offset from the viewport each frame and stores
 * them in the nested static Settings; Update places the hit areas with those same stored values,
 * so before the first Draw the defaults, scale 1 and offset zero, apply. Each area is a rectangle
 * in design coordinates tested as two triangles. A hit stops the music, starts the level, may show
 * an interstitial ad and switches the state to GameLevel.
 */
using AdMobBuddy;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System;
using System.Linq;
using static TexturePackerMonoGameDefinitions.hero;

namespace JurassicDream
{
    class ChooseGrp : DrawableGameComponent
    {
        Game game;
        GameLevel gameLevel;

        /// <summary>
        /// LoadContent runs straight from the constructor, so the graphics device must already
        /// exist when this component is created.
        /// </summary>
        public ChooseGrp(Game game, GameLevel gameLevel) : base(game)
        {
            this.game = game;
            this.gameLevel = gameLevel;
            LoadContent();
        }

        /// <summary>
        /// Static, so it is shared by every ChooseGrp instance and holds whatever the latest
        /// SetupScale call stored.
        /// </summary>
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
            backgroundTexture = Tools.LoadTexture("choosegraphics.png", GraphicsDevice);
        }


        /// <summary>
        /// The larger axis ratio wins, so the image covers the whole screen and is cropped on one
        /// axis, where the offset turns negative. With an 800x480 design and a 1600x720 viewport
        /// the ratios are 2 and 1.5, giving scale 2, a 1600x960 image and offset (0, -120).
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

        /// <summary>
        /// This is not the component's Draw(GameTime) override, so it runs only when called; the
        /// scale is recomputed on each call, so a viewport change takes effect on the next frame.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();

            SetupScale();

            Vector2 backgroundPosition = new Vector2(0, 0);
            spriteBatch.Draw(backgroundTexture, backgroundPosition * Settings.ScreenScale + Settings.ScreenCenterVector,
                null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

            spriteBatch.End();
        }
        /// <summary>
        /// Writes AP as u·AC + v·AB and accepts u ≥ 0, v ≥ 0 and u + v &lt; 1, so points on edges
        /// AB and AC count and points on edge BC do not. With A (0,0), B (0,10), C (10,0) and P
        /// (2,3): u = 0.2, v = 0.3, sum 0.5, so P is inside.
        /// </summary>
        bool PointInTriangle(Vector2 A, Vector2 B, Vector2 C, Vector2 P)
        {
            Vector2 vectorAC = C - A;
            Vector2 vectorAB = B - A;
            Vector2 vectorAP = P - A;

            float dotCC = Vector2.Dot(vectorAC, vectorAC);
            float dotCB = Vector2.Dot(vectorAC, vectorAB);
            float dotCP = Vector2.Dot(vectorAC, vectorAP);
            float dotBB = Vector2.Dot(vectorAB, vectorAB);
            float dotBP = Vector2.Dot(vectorAB, vectorAP);

            float divideFactor = 1 / (dotCC * dotBB - dotCB * dotCB);

            float u = (dotBB * dotCP - dotCB * dotBP) * divideFactor;
            float v = (dotCC * dotBP - dotCB * dotCP) * divideFactor;

            return u >= 0 && v >= 0 && (u + v) < 1;
        }

        /// <summary>
        /// Scales design coordinates and adds the center offset, so hit areas match the drawn
        /// image.
        /// </summary>
        Vector2 KG(float x, float y)
        {
            // With scale 2 and offset (0, -120), design point (103, 205) maps to (206, 290).
            return new Vector2(x * Settings.ScreenScale, y * Settings.ScreenScale) + Settings.ScreenCenterVector;
        }

        /// <summary>
        /// Each button is a rectangle split into two triangles. It returns 1 for the left
        /// rectangle, 2 for the right and 0 for no hit. Only Pressed touches count, so a picture is
        /// chosen by a new touch on it.
        /// </summary>
        int TouchSelect()
        {

            foreach (TouchLocation touch in touchCollection)
            {
                if (touch.State == TouchLocationState.Pressed)
                {
                    // The two triangles share the diagonal from (342,205) to (103,440) and
                    // together cover the left rectangle (103,205)–(342,440); the first leaves the
                    // diagonal out and the second counts it.
                    if (PointInTriangle(KG(103f, 205f), KG(103f, 440f), KG(342f, 205f),
                         new Vector2(touch.Position.X, touch.Position.Y)) ||
                    PointInTriangle(KG(342f, 205f), KG(103f, 440f), KG(342f, 440f),
                         new Vector2(touch.Position.X, touch.Position.Y)))
                    {
                        return 1;
                    }
                }

                // The right rectangle (458,205)–(696,440) is tested the same way; the first touch
                // in the collection that hits either area decides the result.
                if (touch.State == TouchLocationState.Pressed)
                {
                    if (PointInTriangle(KG(458f, 205f), KG(696f, 205f), KG(458f, 440f),
                         new Vector2(touch.Position.X, touch.Position.Y)) ||
                    PointInTriangle(KG(696f, 205f), KG(458f, 440f), KG(696f, 440f),
                         new Vector2(touch.Position.X, touch.Position.Y)))
                    {
                        return 2;
                    }
                }
            }
            return 0;
        }

        public void Update()
        {
            touchCollection = TouchPanel.GetState();

            // Touches read in other states are ignored, so this screen reacts only while it is the
            // current state.
            if (GameState.stateGame == GameState.StateGame.ChooseGrp)
            {
                int czyTrafil = TouchSelect();

                if (czyTrafil == 1)
                {

                    // The left area starts the level with an empty string and the right one with
                    // "_8bit"; in both branches the interstitial is requested only when
                    // GameState.czyReklama is set.
                    MediaPlayer.Stop();
                    gameLevel.StartGame("");

                    if (GameState.czyReklama)
                    {
                        game.Services.GetService<IAdManager>().DisplayInterstitialAd();
                        GameState.stateGame = GameState.StateGame.GameLevel;
                    }
                    else
                    {
                        GameState.stateGame = GameState.StateGame.GameLevel;
                    }
                }

                if (czyTrafil == 2)
                {
                    MediaPlayer.Stop();
                    gameLevel.StartGame("_8bit");

                    if (GameState.czyReklama)
                    {
                        game.Services.GetService<IAdManager>().DisplayInterstitialAd();
                        GameState.stateGame = GameState.StateGame.GameLevel;
                    }
                    else
                    {
                        GameState.stateGame = GameState.StateGame.GameLevel;
                    }
                }
            }


        }
    }
}
