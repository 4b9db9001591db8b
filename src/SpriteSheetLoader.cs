/*
 * Builds SpriteSheet objects from Android assets. Load decodes one image, then parses a text file
 * with the same name and a txt extension, with one semicolon-separated row per frame. MultiLoad
 * repeats this over numbered image names and merges the results. All frames from one Load share
 * the decoded texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace JurassicDream
{
    public class SpriteSheetLoader
    {
        private readonly ContentManager contentManager;
        private readonly GraphicsDevice graphicsDevice;

        public SpriteSheetLoader(ContentManager contentManager, GraphicsDevice graphicsDevice)
        {
            this.contentManager = contentManager;
            this.graphicsDevice = graphicsDevice;
        }

        /// <summary>
        /// Example: format "atlas{0}.png" with numSheets 2 loads atlas0.png and atlas1.png. Zero or
        /// fewer sheets return an empty sheet, and a frame name repeated across sheets throws.
        /// </summary>
        public SpriteSheet MultiLoad(string imageResourceFormat, int numSheets)
        {
            SpriteSheet sheet = new SpriteSheet();
            for (int i = 0; i < numSheets; i++)
            {
                string assetName = string.Format(imageResourceFormat, i);
                SpriteSheet partial = Load(assetName);
                sheet.Add(partial);
            }
            return sheet;
        }

        public SpriteSheet Load(string imageResource)
        {
            // hero.png becomes hero.txt, so the data file must sit beside the image in the assets.
            var dataFile = Path.ChangeExtension(imageResource, "txt");

            var stream = Microsoft.Xna.Framework.Game.Activity.Assets.Open(imageResource);
            var image = Texture2D.FromStream(graphicsDevice, stream);
            // The texture is decoded before the stream is disposed; the data file is read
            // separately afterwards.
            stream.Dispose();

            var dataRows = ReadDataFile(dataFile);

            SpriteSheet sheet = new SpriteSheet();
            // Empty lines and "#" lines are skipped.
            foreach (string[] columns in dataRows
                                        .Where(row => !string.IsNullOrEmpty(row) && !row.StartsWith("#"))
                                        .Select(row => row.Split(';')))
            {
                // Each row must have exactly 10 fields: name; rotated flag; source x, y, width,
                // height; size width, height; pivot x, y. For example
                // "run1;0;10;20;64;48;64;48;0.5;1" gives rectangle (10,20,64,48), size (64,48) and
                // pivot (0.5,1).
                if (columns.Length != 10) { throw new InvalidDataException("Incorrect format data in spritesheet data file"); }
                // Only the value 1 marks a rotated frame; any other integer means unrotated, and a
                // non-integer throws FormatException.
                bool isRotated = int.Parse(columns[1]) == 1;
                var name = columns[0];
                var sourceRect = new Rectangle(int.Parse(columns[2]), int.Parse(columns[3]), int.Parse(columns[4]), int.Parse(columns[5]));
                var size = new Vector2(int.Parse(columns[6]), int.Parse(columns[7]));
                // Invariant culture makes the period the decimal separator, whatever the device
                // locale.
                var pivotPoint = new Vector2(float.Parse(columns[8], CultureInfo.InvariantCulture), float.Parse(columns[9], CultureInfo.InvariantCulture));
                var sprite = new SpriteFrame(image, sourceRect, size, pivotPoint, isRotated);
                sheet.Add(name, sprite);
            }
            return sheet;
        }
        private string[] ReadDataFile(string dataFile)
        {
            using (var ms = new MemoryStream())
            {
                using (var s = Microsoft.Xna.Framework.Game.Activity.Assets.Open(dataFile))
                {
                    s.CopyTo(ms);
                    // Splits on CRLF or LF, so either line ending works; a trailing newline yields
                    // an empty row, which Load skips.
                    return Encoding.Default.GetString(ms.ToArray()).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                }
            }
        }
    }
}
