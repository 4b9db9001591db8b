/*
 * Plays a timed intro made of full-screen pictures, typewriter-style captions, a fading overlay
 * picture and a touch skip button, then switches GameState to the main menu. Update drives a step
 * counter, introStep, in two passes. The first switch runs every frame and picks the picture index
 * and tick interval for the current step. The second switch runs only once that interval has
 * elapsed: it fades the overlay, reveals caption characters and advances the step. Draw renders
 * the shared state (ktScreen, mAlphaValue, napLit, zliLit, posX, posY) letterboxed through
 * SetupScale, and records the skip button's screen position that Update's touch test reads.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using System;

namespace JurassicDream
{
    /// <summary>
    /// Update and Draw are declared without override, so they run when the owning code calls them
    /// on an Intro reference, with Draw receiving that code's SpriteBatch.
    /// </summary>
    class Intro : DrawableGameComponent
    {
        /// <summary>
        /// Kept for its ContentManager, which Update uses to load the looping song.
        /// </summary>
        Game game;
        /// <summary>
        /// Fourteen scene pictures indexed by ktScreen: 0 is the opening picture and 1 to 13 are
        /// the captioned scenes.
        /// </summary>
        Texture2D[] introTexture;
        /// <summary>
        /// Skip button image; its width and height, times the screen scale, also size the touch
        /// rectangle in Update.
        /// </summary>
        Texture2D button1Texture;
        /// <summary>
        /// Overlay picture drawn over the scene and caption with an alpha taken from mAlphaValue;
        /// fading it out and back in masks each scene change.
        /// </summary>
        Texture2D backTexture;
        /// <summary>
        /// Glyph sheet handed to Font2.PrintText for every caption row.
        /// </summary>
        Texture2D font1Texture;

        /// <summary>
        /// Design resolution that every position in this class is written in; SetupScale fits it to
        /// the real viewport.
        /// </summary>
        public int maxWidth = GameSettings.screenWidth;
        public int maxHeight = GameSettings.screenHeight;

        /// <summary>
        /// Scale and offset held as static state, so every Intro instance sees the values computed
        /// by the latest SetupScale call.
        /// </summary>
        private static class Settings
        {
            // Static constructor
            static Settings()
            {
                // Starts at 1 so anything drawn before the first SetupScale keeps its design size;
                // a float auto-property would otherwise default to 0 and shrink everything to
                // nothing.
                ScreenScale = 1.0f;
                ScreenCenterVector = Vector2.Zero;
            }

            // Public static properties
            public static float ScreenScale { get; set; }
            public static Vector2 ScreenCenterVector { get; set; }
        }

        /// <summary>
        /// Fits the design rectangle to the viewport by height and centres it horizontally, leaving
        /// bars at the sides, or cropping them if the viewport is narrower. Draw calls it at the
        /// start of every frame, so a changed viewport is picked up on the next frame.
        /// </summary>
        private void SetupScale()
        {
            // The cast comes before the division so the ratio is not truncated by integer
            // division. Example: a 1280x720 viewport with an 800x480 design size gives 720 / 480 =
            // 1.5.
            Settings.ScreenScale = (float)GraphicsDevice.Viewport.Height / maxHeight;

            var scaledWidth = maxWidth * Settings.ScreenScale;
            var scaledHeight = maxHeight * Settings.ScreenScale;
            // Continuing the example, the scaled width is 800 * 1.5 = 1200, so the X offset is
            // (1280 - 1200) / 2 = 40 and the Y offset is 0. Every draw then maps a design point p
            // to p * 1.5 + (40, 0). A narrower viewport gives a negative X offset and crops both
            // sides equally.
            Settings.ScreenCenterVector = new Vector2(
                (GraphicsDevice.Viewport.Width - scaledWidth) / 2.0f,
                (GraphicsDevice.Viewport.Height - scaledHeight) / 2.0f);
        }

        /// <summary>
        /// Textures are loaded here in the constructor, so the game's GraphicsDevice must already
        /// exist when an Intro is created.
        /// </summary>
        public Intro(Game game) : base(game)
        {
            this.game = game;
            // Called directly instead of waiting for component initialisation; if the framework
            // also initialises this component, LoadContent runs again and reloads every texture.
            LoadContent();
        }

        protected override void LoadContent()
        {

            // Files intro/i0.jpg to intro/i13.jpg fill slots 0 to 13. The array must keep at least
            // 14 slots, because Update sets ktScreen as high as 13 and Draw indexes with it.
            introTexture = new Texture2D[14];
            for (int i = 0; i < 14; i++)
                introTexture[i] = Tools.LoadTexture("intro/i" + i.ToString() + ".jpg", GraphicsDevice);

            // The overlay comes from its own file, intro/i00.jpg, not from slot 0 of the scene
            // array.
            backTexture = Tools.LoadTexture("intro/i00.jpg", GraphicsDevice);
            font1Texture = Tools.LoadTexture("font1.png", GraphicsDevice);
            button1Texture = Tools.LoadTexture("intro/skip.png", GraphicsDevice);

        }

        /// <summary>
        /// Layers are drawn in call order under Deferred sorting: scene picture, caption, overlay,
        /// skip button. Because the overlay comes after the caption, an opaque overlay hides the
        /// text, while the skip button stays on top of everything.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // Alpha blending is what lets the overlay's alpha value show the scene through it.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            // Recomputed before any position is scaled in this frame.
            SetupScale();

            // ktScreen is set by Update's first switch and stays within 0 to 13.
            if (introTexture[ktScreen] != null)
            {
                // The design origin (0,0) maps to the centring offset alone, and the picture is
                // scaled by ScreenScale from its top-left corner, so it fills the fitted design
                // rectangle.
                spriteBatch.Draw(introTexture[ktScreen],
                    new Vector2(0, 0) * Settings.ScreenScale + Settings.ScreenCenterVector,
                    null,
                    Color.White,
                    0f,
                    Vector2.Zero,
                    Settings.ScreenScale,
                    SpriteEffects.None,
                    0
                    );
            }


            // An empty napLit means no caption; the fade-in steps clear it once the overlay is
            // fully opaque again.
            if (napLit != "")
            {
                Napis(spriteBatch);
            }


            // Drawn at every alpha, including 0, and skipped only when the texture is null.
            if (backTexture != null)
            {



                // mAlphaValue is a float stepped by 4 or 8 and kept between 0 and 255 by Update;
                // the clamp and cast also guarantee an integer in byte range for the Color
                // constructor.
                int a = (int)MathHelper.Clamp(mAlphaValue, 0, 255);
                Color color1 = new Color(255, 255, 255, a);

                spriteBatch.Draw(backTexture,
                    new Vector2(0, 0) * Settings.ScreenScale + Settings.ScreenCenterVector,
                    null,
                    color1,
                    0f,
                    Vector2.Zero,
                    Settings.ScreenScale,
                    SpriteEffects.None,
                    0
                    );
            }

            // The button appears from step 3, after the opening picture has faded in, held and
            // been covered again; Update's skip test uses the same threshold.
            if (introStep > 2)
            {
                // Design-space top-left corner of the button.
                Vector2 buttonPosition = new Vector2(682, 7);
                // Stored in screen space because Update builds its touch rectangle from it. Until
                // this line has run once, the field holds its zero default and the rectangle sits
                // at the screen's top-left corner.
                button1Position = buttonPosition * Settings.ScreenScale + Settings.ScreenCenterVector;

                // Scaled like the pictures, so the drawn button and its touch rectangle keep the
                // same size.
                spriteBatch.Draw(button1Texture,
                    button1Position,
                    null,
                    Color.White,
                    0f,
                    Vector2.Zero,
                    Settings.ScreenScale,
                    SpriteEffects.None,
                    0
                    );

            }

            spriteBatch.End();
        }

        /// <summary>
        /// Draws napLit with its last zliLit characters hidden, which produces a typewriter effect
        /// as Update lowers zliLit. A '#' ends a row: the text collected so far is printed at the
        /// current row, and the next row starts 35 units lower. Example: with zliLit 1 and nap3,
        /// all but the final '#' are walked. That prints "OH BOY! WHEN IT WILL START?", then "I
        /// CAN,T WAIT ANY LONGER...", then a row of spaces.
        /// </summary>
        private void Napis(SpriteBatch spriteBatch)
        {
            string lit = "";
            Font2 f2 = new Font2();
            float f = 0;
            // A zliLit of 0 draws nothing; while a caption is set, Update keeps zliLit between 1
            // and the caption length.
            if (zliLit > 0)
            {
                // The bound is napLit.Length - zliLit, so a zliLit equal to the length shows no
                // characters and a zliLit of 1 shows every character but the last.
                for (int i = 0; i < napLit.Length - zliLit; i++)
                {
                    char c = napLit[i];
                    // The separator itself is never printed; it only flushes the current row.
                    if (c == '#')
                    {
                        f2.PrintText(lit, spriteBatch, font1Texture, new Vector2(posX, posY + f), Settings.ScreenScale, Settings.ScreenCenterVector);
                        // Row offset added to posY, in the same design units as posX and posY;
                        // PrintText receives the scale and centring offset separately.
                        f = f + 35;
                        lit = "";
                    }
                    else lit = lit + c.ToString();

                    // Prints the partial current row once per character, so each row is redrawn
                    // once for each of its characters, and the last print of a row shows it in
                    // full. Right after a '#', this prints an empty string at the new row.
                    f2.PrintText(lit, spriteBatch, font1Texture, new Vector2(posX, posY + f), Settings.ScreenScale, Settings.ScreenCenterVector);
                }
            }

        }

        /// <summary>
        /// Returns true when any touch that began this frame (Pressed state) lies strictly inside
        /// the rectangle; points exactly on an edge do not count. It reads touchCollection, so it
        /// must run after Update has refreshed that snapshot.
        /// </summary>
        private bool TouchSelect(Rectangle target)
        {
            foreach (TouchLocation loc in touchCollection)
            {
                // The non-short-circuit & evaluates every comparison, which gives the same result
                // as && here because none of them has side effects.
                if (loc.State == TouchLocationState.Pressed
                    & loc.Position.X > target.Left
                    & loc.Position.X < target.Right
                    & loc.Position.Y > target.Top
                    & loc.Position.Y < target.Bottom)
                    return true;
            }
            return false;
        }



        /// <summary>
        /// Touch snapshot taken once per Update and read by TouchSelect.
        /// </summary>
        TouchCollection touchCollection;

        /// <summary>
        /// Game time of the last tick of the step machine. It starts at zero, so the first tick
        /// fires once total game time passes the first interval.
        /// </summary>
        private TimeSpan previousFrameChangeTime = new TimeSpan();
        /// <summary>
        /// Seconds that must pass between ticks. The initial 3 is replaced by the first switch on
        /// the first Update, before it is ever compared.
        /// </summary>
        private double timeT = 3;

        // Transparency of the fading overlay picture.
        private float mAlphaValue = 255;

        /// <summary>
        /// Index into introTexture of the picture beneath the overlay.
        /// </summary>
        private int ktScreen = 0;
        /// <summary>
        /// Position in the script, from 0 to 42. Steps 0 to 2 show the opening picture. Each scene
        /// k from 1 to 13 then uses steps 3k, 3k+1 and 3k+2. Step 42 sends the game to the main
        /// menu.
        /// </summary>
        private int introStep = 0;

        /// <summary>
        /// Caption currently drawn by Napis; empty means none.
        /// </summary>
        private string napLit = "";
        /// <summary>
        /// Caption texts for scenes 1 to 13, with '#' as the row break. Each ends with a row of
        /// spaces and a closing '#', which stays hidden because zliLit never drops below 1 while a
        /// caption is shown.
        /// </summary>
        private string nap1 = "IT WAS ALMOST IMPOSSIBLE TO GET #THE TICKETS FOR JURASSIC DREAM.#ALMOST...#          #";
        private string nap2 = "GOT THEM? GREAT? NOW HURRY#UP TO THE CINEMA.#THE SHOW IS STARTING#IN FIVE MINUTES...#          #";
        private string nap3 = "OH BOY! WHEN IT WILL START?#I CAN,T WAIT ANY LONGER...#          #";
        private string nap4 = "FINALLY. LIGHTS GO OUT. THE ENTIRE#CINEMA BECOMES SILENT.#MUSIC STARTS THE JOURNEY TO#THE JURASSIC DREAM...#          #";
        private string nap5 = "PLANE CRASH... TWO SURVIVORS ARE#BREAKING THROUGH#THE PRISTINE JUNGLE...#EVERYTHING IS POSSIBLE HERE...#          #";
        private string nap6 = "FOR MILLIONS OF YEARS IT#HAS BEEN STILL THE WORLD#OF DINOSAURS.#BLOODTHIRSTY DINOSAURS...#          #";
        private string nap7 = "SPECIAL EFFECTS ARE MIND BLOWING...#TENSION IS RISING...#          #";
        private string nap8 = "WHEW! ALL ENDS WELL.#THE MOVIE WAS STUNNING...#          #";
        private string nap9 = "AFTER SUCH ADVENTURES NOTHING#CAN ENTERTAIN YOU...#EVEN YOUR BELOVED COMPUTER GAME...#          #";
        private string nap10 = "IT,S TIME TO SLEEP. BUT FOR SURE#YOU WILL NOT DREAM ABOUT#FLUFFY TEDDY BEARS...#          #";
        private string nap11 = "ARE YOU SURE THAT#YOU ARE DREAMING...?#SOMETHING MYSTERIOUS#IS DRAWING YOU#DEEPER AND DEEPER...#          #";
        private string nap12 = "WHERE AM I? WHAT AM#I WEARING? TROPICAL#FOREST SURROUNDS ME...#          #";
        private string nap13 = "IT,S NOT A DREAM!#I WENT BACK IN#TIME MILLIONS#OF YEARS.#HOW CAN I#GO BACK HOME... #HELP ME !!!#          #";



        /// <summary>
        /// Design-space top-left of the first caption row, set for each scene together with its
        /// caption.
        /// </summary>
        private int posX = 0, posY = 0;
        /// <summary>
        /// Number of characters hidden from the end of napLit. It is set to the full length when a
        /// caption starts and lowered by one per typing tick until it reaches 1.
        /// </summary>
        private int zliLit = 0;

        /// <summary>
        /// Screen-space corner of the skip button, written by Draw and read by Update for the touch
        /// rectangle.
        /// </summary>
        private Vector2 button1Position;



        /// <summary>
        /// Runs every frame, in this order: music check, touch read, skip test, then the first
        /// switch sets ktScreen and timeT for the current step. Only after that is the elapsed time
        /// compared with timeT, so a step's interval applies from the first Update after the step
        /// becomes current. When the interval has passed, the second switch performs one tick of
        /// the current step and the tick time is recorded.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Zapetlanie piosenki
            if (MediaPlayer.State != MediaState.Playing)
            {
                // Reached whenever the player is not in the Playing state, paused or stopped
                // included, so the song is loaded through the game's ContentManager and started
                // again from its beginning.
                MediaPlayer.Play(game.Content.Load<Song>("music2"));
                MediaPlayer.IsRepeating = true;
                MediaPlayer.Volume = 1.0f;
            }


            // Must come before TouchSelect reads the snapshot. The skip test below runs only while
            // the game state is Intro and from step 3 on, matching when Draw shows the button.
            touchCollection = TouchPanel.GetState();


            // puszczenie na MainMenu
            if (GameState.stateGame == GameState.StateGame.Intro && introStep > 2)
                if (TouchSelect(new Rectangle((int)button1Position.X, (int)button1Position.Y, (int)(button1Texture.Width * Settings.ScreenScale), (int)(button1Texture.Height * Settings.ScreenScale))))
                    GameState.stateGame = GameState.StateGame.MainMenu;





            // czasy z jakimi nastepuja kolejne etapy intro.

            switch (introStep)
            {
                // Opening: picture 0 while the overlay fades out by 4 per tick.
                case 0:
                    {
                        ktScreen = 0;
                        // Written as 1.0 / 60 so the division is done in floating point. Integer 1
                        // / 60 would give an interval of 0, and a tick would then fire on every
                        // Update with any elapsed time at all.
                        timeT = 1.0 / 60;
                        break;
                    }
                // Hold: the only tick advances once more than 1.5 s have passed, so the uncovered
                // opening picture stays for about that long.
                case 1:
                    {
                        ktScreen = 0;
                        timeT = 1.5f;
                        break;
                    }
                // The overlay fades back in over picture 0 before scene 1 starts.
                case 2:
                    {
                        ktScreen = 0;
                        timeT = 1.0 / 60;
                        break;
                    }
                // First scene of a pattern repeated for every scene k. Step 3k shows picture k
                // while the overlay fades out. Step 3k+1 types the caption at one character per
                // tick. Step 3k+2 keeps the caption complete while the overlay fades back in.
                case 3:
                    {
                        ktScreen = 1;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 4:
                    {
                        ktScreen = 1;
                        // Typing interval: more than 0.1 s must pass for each character revealed.
                        timeT = 0.1f;
                        break;
                    }
                // Caption values are set again on every frame of this step, so the caption stays
                // whole and in place while the overlay covers it.
                case 5:
                    {
                        // posX and posY here must match those set at steps 3 and 4 in the second
                        // switch, or the caption jumps when step 5 begins; the same holds for
                        // every scene.
                        napLit = nap1;
                        zliLit = 1;
                        posX = 130;
                        posY = 80;

                        ktScreen = 1;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 6:
                    {
                        ktScreen = 2;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 7:
                    {
                        ktScreen = 2;
                        timeT = 0.1f;
                        break;
                    }
                case 8:
                    {
                        napLit = nap2;
                        zliLit = 1;
                        posX = 170;
                        posY = 260;

                        ktScreen = 2;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 9:
                    {
                        ktScreen = 3;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 10:
                    {
                        ktScreen = 3;
                        timeT = 0.1f;
                        break;
                    }
                case 11:
                    {
                        napLit = nap3;
                        zliLit = 1;
                        posX = 120;
                        posY = 110;

                        ktScreen = 3;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 12:
                    {
                        ktScreen = 4;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 13:
                    {
                        ktScreen = 4;
                        timeT = 0.1f;
                        break;
                    }
                // Scene 4's caption sits near the bottom of the design area; each scene has its
                // own position, repeated in both switches.
                case 14:
                    {
                        napLit = nap4;
                        zliLit = 1;
                        posX = 90;
                        posY = 300;

                        ktScreen = 4;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 15:
                    {
                        ktScreen = 5;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 16:
                    {
                        ktScreen = 5;
                        timeT = 0.1f;
                        break;
                    }
                case 17:
                    {
                        napLit = nap5;
                        zliLit = 1;
                        posX = 95;
                        posY = 135;

                        ktScreen = 5;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 18:
                    {
                        ktScreen = 6;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 19:
                    {
                        ktScreen = 6;
                        timeT = 0.1f;
                        break;
                    }
                case 20:
                    {
                        napLit = nap6;
                        zliLit = 1;
                        posX = 290;
                        posY = 250;

                        ktScreen = 6;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 21:
                    {
                        ktScreen = 7;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 22:
                    {
                        ktScreen = 7;
                        timeT = 0.1f;
                        break;
                    }
                case 23:
                    {
                        napLit = nap7;
                        zliLit = 1;
                        posX = 120;
                        posY = 100;

                        ktScreen = 7;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 24:
                    {
                        ktScreen = 8;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 25:
                    {
                        ktScreen = 8;
                        timeT = 0.1f;
                        break;
                    }
                case 26:
                    {
                        napLit = nap8;
                        zliLit = 1;
                        posX = 90;
                        posY = 70;

                        ktScreen = 8;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 27:
                    {
                        ktScreen = 9;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 28:
                    {
                        ktScreen = 9;
                        timeT = 0.1f;
                        break;
                    }
                case 29:
                    {
                        napLit = nap9;
                        zliLit = 1;
                        posX = 100;
                        posY = 280;

                        ktScreen = 9;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 30:
                    {
                        ktScreen = 10;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 31:
                    {
                        ktScreen = 10;
                        timeT = 0.1f;
                        break;
                    }
                case 32:
                    {
                        napLit = nap10;
                        zliLit = 1;
                        posX = 100;
                        posY = 280;

                        ktScreen = 10;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 33:
                    {
                        ktScreen = 11;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 34:
                    {
                        ktScreen = 11;
                        timeT = 0.1f;
                        break;
                    }
                case 35:
                    {
                        napLit = nap11;
                        zliLit = 1;
                        posX = 40;
                        posY = 250;

                        ktScreen = 11;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 36:
                    {
                        ktScreen = 12;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 37:
                    {
                        ktScreen = 12;
                        timeT = 0.1f;
                        break;
                    }
                case 38:
                    {
                        napLit = nap12;
                        zliLit = 1;
                        posX = 290;
                        posY = 270;

                        ktScreen = 12;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 39:
                    {
                        ktScreen = 13;
                        timeT = 1.0 / 60;
                        break;
                    }
                case 40:
                    {
                        ktScreen = 13;
                        timeT = 0.1f;
                        break;
                    }
                // Last scene: picture 13, the final slot of introTexture, with caption nap13.
                case 41:
                    {
                        napLit = nap13;
                        zliLit = 1;
                        posX = 100;
                        posY = 130;

                        ktScreen = 13;
                        timeT = 1.0 / 60;
                        break;
                    }
                // Terminal step. The tick switch has no case for 42, so introStep stays here and
                // the state is set to MainMenu again on every Update that still reaches this
                // component.
                case 42:
                    {
                        GameState.stateGame = GameState.StateGame.MainMenu;
                        break;
                    }
            }

            // Ticks are paced by total game time, so their spacing does not depend on how often
            // Update runs. At most one tick happens per Update, though, so when frames are longer
            // than timeT, fades and typing slow to one tick per frame.
            TimeSpan currentTime = gameTime.TotalGameTime;
            TimeSpan elapsedTime = currentTime - previousFrameChangeTime;
            TimeSpan maxElapsedTime = TimeSpan.FromSeconds(timeT);
            // Strictly greater: a tick needs more than timeT seconds since the previous one.
            if (elapsedTime > maxElapsedTime)
            {



                switch (introStep)
                {
                    // Opening fade-out by 4 goes 255, 251, and so on down to 3; then 3 - 4 clamps
                    // to 0 on the 64th tick. The next tick sees 0 and moves to step 1.
                    case 0:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 4;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                // Set directly to 1 rather than incremented; this is the same step
                                // either way, since only step 0 reaches this line.
                                introStep = 1;
                            }

                            break;
                        }
                    // One tick of the hold step, taken after the 1.5 s interval chosen by the
                    // first switch.
                    case 1:
                        {
                            introStep++;
                            break;
                        }
                    // Fade-in by 8 from 0: after 32 ticks the value would be 256, which clamps to
                    // 255. The following tick advances to scene 1.
                    case 2:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                            }

                            break;
                        }
                    // Fade-out by 8 over picture 1: 31 ticks leave 7, and the 32nd clamps to 0.
                    case 3:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                // The caption starts fully hidden because zliLit equals its
                                // length, so Napis draws nothing until typing begins.
                                napLit = nap1;
                                zliLit = napLit.Length;
                                posX = 130;
                                posY = 80;
                                introStep++;
                            }

                            break;
                        }
                    // Typing: each tick reveals one more character. A caption of n characters
                    // needs n - 1 ticks, so it takes at least (n - 1) * 0.1 s.
                    case 4:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                // The caption is revealed except for the hidden closing '#'. These
                                // values repeat those of step 5 in the first switch.
                                napLit = nap1;
                                zliLit = 1;
                                posX = 130;
                                posY = 80;
                                introStep++;
                            }

                            break;
                        }
                    // Fades the overlay in over the finished caption, so the picture change to the
                    // next scene happens while everything is covered.
                    case 5:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                // Cleared only once the overlay is opaque, so the next scene's
                                // fade-out starts without the previous text.
                                napLit = "";
                            }

                            break;
                        }
                    // Scene 2 repeats the steps 3 to 5 pattern with picture 2, nap2 and its own
                    // position.
                    case 6:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap2;
                                zliLit = napLit.Length;
                                posX = 170;
                                posY = 260;
                                introStep++;
                            }

                            break;
                        }
                    case 7:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap2;
                                zliLit = 1;
                                posX = 170;
                                posY = 260;
                                introStep++;
                            }

                            break;
                        }
                    case 8:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    // Scene 3 begins: the first switch has already switched to picture 3 beneath
                    // the opaque overlay.
                    case 9:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap3;
                                zliLit = napLit.Length;
                                posX = 120;
                                posY = 110;
                                introStep++;
                            }

                            break;
                        }
                    case 10:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap3;
                                zliLit = 1;
                                posX = 120;
                                posY = 110;
                                introStep++;
                            }

                            break;
                        }
                    case 11:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 12:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap4;
                                zliLit = napLit.Length;
                                posX = 90;
                                posY = 300;
                                introStep++;
                            }

                            break;
                        }
                    case 13:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap4;
                                zliLit = 1;
                                posX = 90;
                                posY = 300;
                                introStep++;
                            }

                            break;
                        }
                    case 14:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 15:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap5;
                                zliLit = napLit.Length;
                                posX = 95;
                                posY = 135;
                                introStep++;
                            }

                            break;
                        }
                    case 16:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap5;
                                zliLit = 1;
                                posX = 95;
                                posY = 135;
                                introStep++;
                            }

                            break;
                        }
                    case 17:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 18:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap6;
                                zliLit = napLit.Length;
                                posX = 290;
                                posY = 250;
                                introStep++;
                            }

                            break;
                        }
                    case 19:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap6;
                                zliLit = 1;
                                posX = 290;
                                posY = 250;
                                introStep++;
                            }

                            break;
                        }
                    case 20:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 21:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap7;
                                zliLit = napLit.Length;
                                posX = 120;
                                posY = 100;
                                introStep++;
                            }

                            break;
                        }
                    case 22:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap7;
                                zliLit = 1;
                                posX = 120;
                                posY = 100;
                                introStep++;
                            }

                            break;
                        }
                    case 23:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 24:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap8;
                                zliLit = napLit.Length;
                                posX = 90;
                                posY = 70;
                                introStep++;
                            }

                            break;
                        }
                    case 25:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap8;
                                zliLit = 1;
                                posX = 90;
                                posY = 70;
                                introStep++;
                            }

                            break;
                        }
                    case 26:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 27:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap9;
                                zliLit = napLit.Length;
                                posX = 100;
                                posY = 280;
                                introStep++;
                            }

                            break;
                        }
                    case 28:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap9;
                                zliLit = 1;
                                posX = 100;
                                posY = 280;
                                introStep++;
                            }

                            break;
                        }
                    case 29:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 30:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap10;
                                zliLit = napLit.Length;
                                posX = 100;
                                posY = 280;
                                introStep++;
                            }

                            break;
                        }
                    case 31:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap10;
                                zliLit = 1;
                                posX = 100;
                                posY = 280;
                                introStep++;
                            }

                            break;
                        }
                    case 32:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 33:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap11;
                                zliLit = napLit.Length;
                                posX = 40;
                                posY = 250;
                                introStep++;
                            }

                            break;
                        }
                    case 34:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap11;
                                zliLit = 1;
                                posX = 40;
                                posY = 250;
                                introStep++;
                            }

                            break;
                        }
                    case 35:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    case 36:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap12;
                                zliLit = napLit.Length;
                                posX = 290;
                                posY = 270;
                                introStep++;
                            }

                            break;
                        }
                    case 37:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap12;
                                zliLit = 1;
                                posX = 290;
                                posY = 270;
                                introStep++;
                            }

                            break;
                        }
                    case 38:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                    // Scene 13 begins with the same fade-out by 8 as every scene.
                    case 39:
                        {
                            if (mAlphaValue > 0)
                            {
                                mAlphaValue = mAlphaValue - 8;
                                if (mAlphaValue < 0) mAlphaValue = 0;
                            }
                            else
                            {
                                napLit = nap13;
                                zliLit = napLit.Length;
                                posX = 100;
                                posY = 130;
                                introStep++;
                            }

                            break;
                        }
                    // Final typing step for nap13; its many rows take the longest of all captions
                    // to reveal.
                    case 40:
                        {
                            if (zliLit > 1) zliLit--;
                            else
                            {
                                napLit = nap13;
                                zliLit = 1;
                                posX = 100;
                                posY = 130;
                                introStep++;
                            }

                            break;
                        }
                    // Final fade-in over the completed last caption.
                    case 41:
                        {
                            if (mAlphaValue < 255)
                            {
                                mAlphaValue = mAlphaValue + 8;
                                if (mAlphaValue > 255) mAlphaValue = 255;
                            }
                            else
                            {
                                // Reaching step 42 lets the first switch hand over to the main
                                // menu on the next Update.
                                introStep++;
                                napLit = "";
                            }

                            break;
                        }
                }


                // Recorded only when a tick fires, so time accumulates across Updates that do not
                // tick, and each interval is measured from the moment of the last tick.
                previousFrameChangeTime = currentTime;
            }
        }
    }
}
