/*
 * Draws SpriteFrame entries through a caller's SpriteBatch, undoing the quarter turn of frames
 * packed rotated and keeping the pivot fixed under flips.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace JurassicDream
{
    public class SpriteRender
    {
        private const float ClockwiseNinetyDegreeRotation = MathHelper.PiOver2;
        /// <summary>
        /// Draw must be called between this batch's Begin and End.
        /// </summary>
        private SpriteBatch spriteBatch;

        public SpriteRender(SpriteBatch spriteBatch)
        {
            this.spriteBatch = spriteBatch;
        }

        public void Draw(SpriteFrame sprite, Vector2 position, Color color, float rotation=0f, float scale=1.0f,
            SpriteEffects spriteEffects=SpriteEffects.None)
        {
            var origin = sprite.Origin;
            if (sprite.IsRotated)
            {
                // A rotated frame is stored turned by a quarter turn, so a quarter turn is
                // subtracted; the axes are swapped, which is why the horizontal and vertical flips
                // exchange.
                rotation -= ClockwiseNinetyDegreeRotation;
                switch (spriteEffects)
                {
                    case (SpriteEffects.FlipHorizontally):
                        spriteEffects = SpriteEffects.FlipVertically;
                        break;
                    case (SpriteEffects.FlipVertically):
                        spriteEffects = SpriteEffects.FlipHorizontally;
                        break;
                }
            }
            // Mirrors the origin inside the source rectangle so the pivot stays on the same image
            // point: width 40, origin.X 10 and a horizontal flip give origin.X 30. The combined
            // flag value matches neither case and leaves the origin unchanged.
            switch (spriteEffects)
            {
                case SpriteEffects.FlipHorizontally:
                    origin.X = sprite.SourceRectangle.Width - origin.X; 
                    break;
                case SpriteEffects.FlipVertically:
                    origin.Y = sprite.SourceRectangle.Height - origin.Y;
                    break;
            }
            // The uniform scale is passed as a vector, and the layer depth is 0.
            spriteBatch.Draw(sprite.Texture, position, sprite.SourceRectangle, color, rotation,
                                         origin, new Vector2(scale, scale), spriteEffects, 0);
        }
    }
}
