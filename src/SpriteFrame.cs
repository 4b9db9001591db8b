/*
 * Immutable record of one sprite inside a packed texture, built by SpriteSheetLoader; the pivot,
 * given as fractions of the frame, becomes a pixel origin in the source rectangle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace JurassicDream
{
    public class SpriteFrame
    {
        public SpriteFrame(Texture2D texture, Rectangle sourceRect, Vector2 size, Vector2 pivotPoint, bool isRotated)
        {
            Texture = texture;
            SourceRectangle = sourceRect;
            Size = size;
            // For a rotated frame the pivot axes swap and one is mirrored: a 40x20 source with
            // pivot (0.5, 0.25) gives origin (20, 5) unrotated and (30, 10) rotated.
            Origin = isRotated
                          ? new Vector2(sourceRect.Width * (1 - pivotPoint.Y), sourceRect.Height * pivotPoint.X)
                          : new Vector2(sourceRect.Width * pivotPoint.X, sourceRect.Height * pivotPoint.Y);
            IsRotated = isRotated;
        }

        public Texture2D Texture { get; private set; }
        public Rectangle SourceRectangle { get; private set; }
        public Vector2 Size { get; private set; }
        public bool IsRotated { get; private set; }
        public Vector2 Origin { get; private set; }
    }
}
