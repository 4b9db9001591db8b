using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static TexturePackerMonoGameDefinitions.hero;

namespace JurassicDream
{
    /// <summary>
    /// The level that the style choice starts. The hero walks the tile map with TestGame's
    /// on-screen joystick, and reaching the level's last column ends the game.
    /// </summary>
    class GameLevel : TestGame
    {
        const int levelWidth = GameSettings.kafelIlWidth * GameSettings.kafelSize;
        const int levelHeight = GameSettings.kafelIlHeight * GameSettings.kafelSize;

        SpriteSheetLoader spriteSheetLoader;
        SpriteSheet spriteSheet;
        /// <summary>
        /// The centre of the hero in level pixels.
        /// </summary>
        Vector2 heroPosition;
        /// <summary>
        /// Frame counts of the D groups, in HeroAnimState.State order (Attack D1 ... Ladder D7).
        /// </summary>
        int[] ilKlatek = { 5, 5, 3, 6, 5, 2, 2 };

        //konstruktor
        public GameLevel(Game game) : base(game)
        {
            spriteSheetLoader = new SpriteSheetLoader(game.Content, GraphicsDevice);
        }

        /// <summary>
        /// grp is the style's file suffix: "" for the classic style, "_8bit" for the 8-bit one.
        /// </summary>
        public void StartGame(string grp)
        {
            spriteSheet = spriteSheetLoader.MultiLoad("hero{0}" + grp + ".png", 1);
            heroPosition = new Vector2(GameSettings.kafelSize / 2, levelHeight / 2);
            HeroAnimState.state = HeroAnimState.State.Idle;
            // A finger lifted on another screen never released the joystick.
            joyPress = false;
            joyState = GameState.JoyState.Clear;
            joy2Position = joyHardPosition;
        }

        //metoda Update
        public new void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            Vector2 kierunek = Vector2.Zero;
            switch (joyState)
            {
                case GameState.JoyState.Left: kierunek = -Vector2.UnitX; break;
                case GameState.JoyState.Right: kierunek = Vector2.UnitX; break;
                case GameState.JoyState.Up: kierunek = -Vector2.UnitY; break;
                case GameState.JoyState.Down: kierunek = Vector2.UnitY; break;
            }
            HeroAnimState.state = kierunek.X != 0 ? HeroAnimState.State.Run
                : kierunek.Y != 0 ? HeroAnimState.State.Ladder : HeroAnimState.State.Idle;

            Vector2 pol = new Vector2(GameSettings.kafelSize / 2);
            heroPosition = Vector2.Clamp(heroPosition + kierunek * GameSettings.playerSpeed,
                pol, new Vector2(levelWidth, levelHeight) - pol);

            if ((int)heroPosition.X / GameSettings.kafelSize == GameSettings.kafelIlWidth - 1)
                GameState.stateGame = GameState.StateGame.EndGame;
        }

        //Draw
        public new void Draw(SpriteBatch spriteBatch, SpriteRender spriteRender, GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();

            // The view over the level follows the hero and stays inside the level.
            Vector2 widok = Vector2.Clamp(heroPosition - new Vector2(maxWidth, maxHeight) / 2,
                Vector2.Zero, new Vector2(levelWidth - maxWidth, levelHeight - maxHeight));

            for (int i = 0; i < GameSettings.kafelIlWidth; i++)
                for (int j = 0; j < GameSettings.kafelIlHeight; j++)
                    spriteRender.Draw(spriteSheet.Sprite(L1),
                        (new Vector2(i, j) * GameSettings.kafelSize - widok) * Settings.ScreenScale + Settings.ScreenCenterVector,
                        Color.White, 0f, Settings.ScreenScale);

            // One frame of the state's D group each 0.1 s.
            int stan = (int)HeroAnimState.state;
            string klatka = "d" + (stan + 1) + "_" + ((int)(gameTime.TotalGameTime.TotalSeconds * 10) % ilKlatek[stan] + 1);
            spriteRender.Draw(spriteSheet.Sprite(klatka),
                (heroPosition - widok) * Settings.ScreenScale + Settings.ScreenCenterVector,
                Color.White, 0f, Settings.ScreenScale,
                joyState == GameState.JoyState.Left ? SpriteEffects.FlipHorizontally : SpriteEffects.None);

            //joystick
            spriteBatch.Draw(joy1Texture, joy1Position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);
            spriteBatch.Draw(joy2Texture, joy2Position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

            spriteBatch.End();
        }
    }
}
