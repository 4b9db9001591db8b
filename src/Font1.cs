/*
 * Draws strings from bitmap font sheets, looking up each character's source rectangle in fixed
 * tables. Font1 holds the digits with a per-glyph x, width and height and advances by the scaled
 * width. Font2 holds upper-case letters, digits, four punctuation marks and space on one 31-pixel
 * row, and it scales position and advance together before adding a centring offset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace JurassicDream
{
    public class Font1
    {
        int[] x = { 0, 26, 42, 66, 91, 117, 141, 165, 189, 215 };
        /// <summary>
        /// Every entry stays 0, so all digits are read from the sheet's top row.
        /// </summary>
        int[] y = new int[10];
        int[] w = { 23, 15, 24, 24, 24, 23, 21, 23, 23, 22 };
        int[] h = { 29, 29, 29, 30, 29, 29, 30, 30, 29, 29 };

        private const string l = "0123456789";

        /// <summary>
        /// The input is upper-cased and compared with each character of l. Anything not found,
        /// including a longer string, yields a 0x0 rectangle, which draws nothing and adds no
        /// advance.
        /// </summary>
        public Rectangle GetRecFont( string c)
        {
            int index = -1;
            for (int i = 0; i < l.Length; i++)
            {
                if (c.ToUpper() == l[i].ToString())
                {
                    index = i;
                    break;
                }
            }

            Rectangle rec;
            if (index > -1)
            {
                rec = new Rectangle(x[index], y[index], w[index], h[index]);
            }
            else
            {
                rec = new Rectangle(0, 0, 0, 0);
            }

            return rec;
        }

        public void PrintText(string text, SpriteBatch spriteBatch, Texture2D tex, Vector2 pos, float scale)
        {
            for (int i = 0; i < text.Length; i++)
            {
                Rectangle rec_font = GetRecFont(text[i].ToString());
                spriteBatch.Draw(tex, pos, rec_font, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                // The advance is in screen pixels: at scale 2 the 23-pixel-wide '0' moves the next
                // digit 46 pixels to the right.
                pos.X += rec_font.Width * scale;
            }

        }
    }

    public class Font2
    {
        static int[] x = { 0, 25, 49, 72, 97, 116, 136, 159, 183, 197, 219, 244, 263, 297, 323, 347, 373, 397, 420, 
            445, 469, 494, 520, 552, 578, 601, 633, 657, 672, 694, 718, 742, 764, 787, 809, 833, 857, 877, 902, 925, 936 };
        static int[] w = { 22, 23, 22, 22, 19, 19, 22, 23, 13, 21, 23, 17, 31, 25, 22, 23, 22, 24, 22, 22, 23, 24, 30, 
            24, 22, 22, 22, 14, 22, 21, 23, 21, 19, 21, 22, 20, 15, 20, 11, 12, 14 };

        private const string l = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!?., ";


        /// <summary>
        /// Lower-case input is upper-cased first, so 'a' maps like 'A' to (0, 0, 22, 31).
        /// </summary>
        static public Rectangle GetRecFont( string c)
        {
            int index = -1;
            for (int i = 0; i < l.Length; i++)
            {
                if (c.ToUpper() == l[i].ToString())
                {
                    index = i;
                    break;
                }
            }

            Rectangle rec;
            if (index > -1)
            {
                rec = new Rectangle(x[index], 0, w[index], 31);
            }
            else
            {
                rec = new Rectangle(0, 0, 0, 0);
            }

            return rec;
        }

        public void PrintText(string text, SpriteBatch spriteBatch, Texture2D tex, Vector2 pos, float scale, Vector2 screenCenterVector)
        {
            for (int i = 0; i < text.Length; i++)
            {
                Rectangle rec_font = GetRecFont(text[i].ToString());
                spriteBatch.Draw(tex, pos* scale + screenCenterVector, rec_font, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                // pos stays in design units and is scaled at draw time, so the advance is the
                // unscaled width: in "AB" at scale 2, B is drawn at (pos.X + 22) × 2 plus the
                // offset.
                pos.X += rec_font.Width;
            }

        }
    }
}
