/*
 * Runs the game as one MonoGame Game whose Update and Draw hand each frame to a single screen
 * object, chosen by the static GameState.stateGame. The screens are built once in LoadContent and
 * live for the whole run. Moving between screens is only a change of that shared value, so a
 * screen that sets it during Update hands over control, and the Draw of the same frame already
 * shows the new screen. The main menu serves both MainMenu and Quit, so the quit dialog belongs to
 * the menu screen. Exit ends the game from Update and has no Draw case.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace JurassicDream
{
    /// <summary>
    /// The game. It creates the screens and hands Update and Draw to the one that
    /// GameState.stateGame names.
    /// </summary>
    public class JurassicDream : Game
    {
        /// <summary>
        /// This must be created in the constructor, because MonoGame looks for the graphics device
        /// manager when the game starts, and GraphicsDevice does not exist without it.
        /// </summary>
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// This wraps the same spriteBatch, and only GameLevel and TestGame draw through it.
        /// </summary>
        SpriteRender spriteRender;

        Intro intro;
        MainMenu mainMenu;
        GameLevel gameLevel;
        ChooseGrp chooseGrp;
        EndGame endGame;
        TestGame testGame;

        //konstruktor
        public JurassicDream()
        {
            graphics = new GraphicsDeviceManager(this);
            // The game is full screen and allows only the two landscape orientations.
            graphics.IsFullScreen = true;
            graphics.SupportedOrientations = DisplayOrientation.LandscapeLeft | DisplayOrientation.LandscapeRight;
            Content.RootDirectory = "Content";
        }

        //LoadContent
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            spriteRender = new SpriteRender(spriteBatch);

            // The screens load their own content in their constructors, so they are made once
            // GraphicsDevice exists.
            intro = new Intro(this);
            mainMenu = new MainMenu(this);
            gameLevel = new GameLevel(this);
            // ChooseGrp is given the gameLevel instance the game updates and draws, so gameLevel
            // must be built first.
            chooseGrp = new ChooseGrp(this, gameLevel);
            endGame = new EndGame(this);
            testGame = new TestGame(this);
        }

        //metoda Update
        protected override void Update(GameTime gameTime)
        {
            // Android's Back key opens the quit dialog on the main menu and does nothing elsewhere.
            if (GameState.stateGame == GameState.StateGame.MainMenu &&
                (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape)))
            {
                // The check tests whether the key is held, not whether it was just pressed, so a
                // key still down when the dialog returns to MainMenu reopens Quit on the next
                // frame.
                GameState.stateGame = GameState.StateGame.Quit;
            }

            switch (GameState.stateGame)
            {
                case GameState.StateGame.Intro:
                    intro.Update(gameTime);
                    break;
                case GameState.StateGame.MainMenu:
                // Quit falls through to the menu screen, which updates the dialog.
                case GameState.StateGame.Quit:
                    mainMenu.Update();
                    break;
                case GameState.StateGame.ChooseGrp:
                    chooseGrp.Update();
                    break;
                case GameState.StateGame.GameLevel:
                    gameLevel.Update(gameTime);
                    break;
                case GameState.StateGame.EndGame:
                    endGame.Update();
                    break;
                case GameState.StateGame.Test:
                    testGame.Update(gameTime);
                    break;
                // Exit has no Draw case, so no screen is drawn while the game closes.
                case GameState.StateGame.Exit:
                    Exit();
                    break;
            }

            base.Update(gameTime);
        }

        //Draw
        protected override void Draw(GameTime gameTime)
        {
            switch (GameState.stateGame)
            {
                case GameState.StateGame.Intro:
                    intro.Draw(spriteBatch, gameTime);
                    break;
                case GameState.StateGame.MainMenu:
                case GameState.StateGame.Quit:
                    mainMenu.Draw(spriteBatch, gameTime);
                    break;
                case GameState.StateGame.ChooseGrp:
                    chooseGrp.Draw(spriteBatch, gameTime);
                    break;
                case GameState.StateGame.GameLevel:
                    gameLevel.Draw(spriteBatch, spriteRender, gameTime);
                    break;
                case GameState.StateGame.EndGame:
                    endGame.Draw(spriteBatch, gameTime);
                    break;
                case GameState.StateGame.Test:
                    testGame.Draw(spriteBatch, spriteRender, gameTime);
                    break;
            }

            base.Draw(gameTime);
        }
    }
}
