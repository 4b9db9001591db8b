/*
 * Loads a texture straight from the Android app assets by file name instead of through the content
 * pipeline; the asset stream is decoded by Texture2D.FromStream and disposed before returning.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace JurassicDream
{
  public  class Tools
    {
        public static Texture2D LoadTexture(string file, GraphicsDevice graphicsDevice)
        {
            var stream = Microsoft.Xna.Framework.Game.Activity.Assets.Open(file);
            var texture = Texture2D.FromStream(graphicsDevice, stream);
            stream.Dispose();
            return texture;
        }
    }
}
