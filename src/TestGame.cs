/*
 * Test screen for an on-screen joystick in the left half of the display. LoadContent places a base
 * texture near the bottom-left corner and a knob inside it. Update turns touches into joyPress, a
 * JoyState and a knob offset, and Draw shows both textures plus a debug text. A press must first
 * land on the base to set joyPress; after that, moves anywhere in the left half steer, and a
 * release there resets the knob.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;

namespace JurassicDream
{
    class TestGame : DrawableGameComponent
    {
        //definiowanie zmiennych
        Game game;
        SpriteFont font;
        /// <summary>
        /// Current drag offset from the press point, in screen pixels.
        /// </summary>
        Vector2 joyObl;
        TouchCollection touchCollection;

        protected Texture2D joy1Texture, joy2Texture;
        /// <summary>
        /// joyHardPosition is the knob's rest position; joy2Position moves 30 scaled pixels from it
        /// toward the chosen direction.
        /// </summary>
        protected Vector2 joy1Position, joy2Position, joyHardPosition;

        /// <summary>
        /// Debug text drawn by Draw: empty after a press, the direction while moving, and the
        /// release label after a release.
        /// </summary>
        string txt = "";
        public int
            maxWidth = GameSettings.screenWidth,
            maxHeight = GameSettings.screenHeight;
        //zmienne wirtualnego joysticka
        Vector2 joyPos, joyStartPos;
        protected GameState.JoyState joyState;
        protected bool joyPress;
        //zmienne ekranu mobilnego android
        float cx, cy, tx, ty;

        /// <summary>
        /// Separate from MainMenu's Settings, and static, so it is shared by all TestGame
        /// instances.
        /// </summary>
        protected static class Settings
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
        /// Scales by height only, so the full height fits and the width is centred. Example:
        /// 1280x720 gives scale 1.5, scaled width 1200 and offset (40, 0); a narrower screen gets a
        /// negative X offset.
        /// </summary>
        private void SetupScale()
        {
            var widthScale = (float)GraphicsDevice.Viewport.Width / maxWidth;
            var heightScale = (float)GraphicsDevice.Viewport.Height / maxHeight;

            var scale = heightScale;
            Settings.ScreenScale = scale;

            var scaledWidth = maxWidth * scale;
            var scaledHeight = maxHeight * scale;

            Settings.ScreenCenterVector = new Vector2(
                (GraphicsDevice.Viewport.Width - scaledWidth) / 2,
                (GraphicsDevice.Viewport.Height - scaledHeight) / 2);
        }


        //konstruktor
        public TestGame(Game game) : base(game)
        {
            this.game = game;
            joyPress = false;
            // Textures, positions and font are set in the constructor, so the viewport size at
            // creation fixes the layout.
            LoadContent();
        }

        //LoadContent
        protected override void LoadContent()
        {
            joy1Texture = Tools.LoadTexture("joy1.png", GraphicsDevice);
            joy2Texture = Tools.LoadTexture("joy2.png", GraphicsDevice);

            // Must run before the positions below, which use the scale and offset.
            SetupScale();
            // The base sits 20 design pixels from the left edge of the centred area and 20 above
            // the viewport bottom. With scale 1.5 and offset (40, 0), its X is 30 + 40 = 70.
            joy1Position = new Vector2(20 * Settings.ScreenScale + Settings.ScreenCenterVector.X,
                GraphicsDevice.Viewport.Height - (joy1Texture.Height * Settings.ScreenScale) - (20* Settings.ScreenScale));
            // The knob is offset inside the base by 36 and 35 design pixels, scaled.
            joy2Position = joy1Position + new Vector2(36 * Settings.ScreenScale, 35* Settings.ScreenScale);
            joyHardPosition = joy2Position;
            font = game.Content.Load<SpriteFont>("font");
        }

        //Draw
        public void Draw(SpriteBatch spriteBatch,SpriteRender spriteRender, GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin();

            //joystick
            spriteBatch.Draw(joy1Texture, joy1Position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);

            spriteBatch.Draw(joy2Texture, joy2Position, null, Color.White, 0f, Vector2.Zero, Settings.ScreenScale, SpriteEffects.None, 0f);
            
            // The text is drawn at a fixed, unscaled position.
            spriteBatch.DrawString(font, txt, new Vector2(100, 100), Color.White);

            spriteBatch.End();

        }
        //metoda klawisza wybierz
        bool TouchSelect(Rectangle target, TouchLocationState state, int type)
        {

            foreach (TouchLocation tl in touchCollection)
            {

                // Only touches in exactly the requested state count, and the bounds are strict. It
                // returns at the first match, so later touches are not examined.
                if (tl.State == state &
                    tl.Position.X > target.Left &
                    tl.Position.X < target.Right &
                    tl.Position.Y > target.Top &
                    tl.Position.Y < target.Bottom)
                {
                    // Type 1 also records joystick positions: a Pressed request sets both the
                    // start and current point, a Moved touch updates only the current one, and a
                    // Released match records nothing.
                    if (type == 1)
                    {
                        if (state == TouchLocationState.Pressed)
                        {
                            joyStartPos = tl.Position;
                            joyPos = tl.Position;
                        }

                        else if (tl.State == TouchLocationState.Moved)
                        {
                            joyPos = tl.Position;

                        }
                    }
                    return true;
                }

            }
            return false;
        }

        //metoda Update
        public void Update(GameTime gameTime)
        {
            touchCollection = TouchPanel.GetState();
            // A press on the base rectangle arms the joystick; a press elsewhere leaves joyPress
            // unchanged.
            if (TouchSelect(new Rectangle(
               (int)joy1Position.X, (int)joy1Position.Y,
                (int)(joy1Texture.Width* Settings.ScreenScale),
                (int)(joy1Texture.Height* Settings.ScreenScale)), TouchLocationState.Pressed, 1))
            {
                joyPress = true;
                txt = "";
            }
            // A release anywhere in the left half disarms the joystick and recentres the knob.
            if (TouchSelect(new Rectangle(0, 0,
                GraphicsDevice.Viewport.Width / 2, GraphicsDevice.Viewport.Height),
                TouchLocationState.Released, 1))
            {
                joyPress = false;
                joyState = GameState.JoyState.Clear;
                joy2Position = joyHardPosition;
                txt = "Wolny";
            }
            
            // The Moved test also stores joyPos, so the offset below uses this frame's touch
            // point.
            if (TouchSelect(new Rectangle(0, 0,
                 GraphicsDevice.Viewport.Width / 2, GraphicsDevice.Viewport.Height),
                 TouchLocationState.Moved, 1))
            {
                if (joyPress)
                {
                    // Offset from the press point, not from the centre of the base.
                    joyObl.X = joyPos.X - joyStartPos.X;
                    joyObl.Y = joyPos.Y - joyStartPos.Y;
                    txt = joyObl.X.ToString() + " : " + joyObl.Y.ToString();

                    // Dead zone of 10 design pixels per axis, scaled; inside it the state is Clear
                    // and the knob recentres.
                    if (Math.Abs(joyObl.X) <= 10* Settings.ScreenScale && Math.Abs(joyObl.Y) <= 10* Settings.ScreenScale)
                    {
                        joyState = GameState.JoyState.Clear;
                        joy2Position = joyHardPosition;
                    }
                    // Horizontal wins only outside the dead zone and when strictly larger than the
                    // vertical part. Example at scale 1.5: offset (40, -20) exceeds 15 on X and 40
                    // > 20, so the state is Right and the knob moves 45 pixels right; the Y test
                    // below then fails because 20 is not larger than 40.
                    if (joyObl.X > 0 && (Math.Abs(joyObl.X) > 10* Settings.ScreenScale))
                    {
                        if (Math.Abs(joyObl.X) > Math.Abs(joyObl.Y))
                        {
                            joyState = GameState.JoyState.Right;
                            joy2Position.X = joyHardPosition.X + 30* Settings.ScreenScale;
                            joy2Position.Y = joyHardPosition.Y;
                        }
                        
                    }
                    else if (joyObl.X < 0 && (Math.Abs(joyObl.X) > 10* Settings.ScreenScale) &&
                        (Math.Abs(joyObl.X) > Math.Abs(joyObl.Y)))
                    {
                        joyState = GameState.JoyState.Left;
                        joy2Position.X = joyHardPosition.X - 30* Settings.ScreenScale;
                        joy2Position.Y = joyHardPosition.Y;
                    }

                    // Both tests need a strictly larger axis, so at most one of horizontal and
                    // vertical assigns. When |X| equals |Y| outside the dead zone, neither assigns
                    // and the previous joyState stays. Only Clear and the four straight directions
                    // are produced here.
                    if (joyObl.Y > 0 && (Math.Abs(joyObl.Y) > 10* Settings.ScreenScale))
                    {
                        if (Math.Abs(joyObl.Y) > Math.Abs(joyObl.X))
                        {
                            joyState = GameState.JoyState.Down;
                            joy2Position.X = joyHardPosition.X;
                            joy2Position.Y = joyHardPosition.Y + 30* Settings.ScreenScale;
                        }
                        
                    }
                    else if (joyObl.Y < 0 && (Math.Abs(joyObl.Y) > 10* Settings.ScreenScale) &&
                        (Math.Abs(joyObl.Y) > Math.Abs(joyObl.X)))
                    {
                        joyState = GameState.JoyState.Up;
                        joy2Position.X = joyHardPosition.X;
                        joy2Position.Y = joyHardPosition.Y - 30* Settings.ScreenScale;
                    }

                    // The direction replaces the offset text written above.
                    txt = joyState.ToString();
                }
            }
        }

    }
}
