/*
 * Name-indexed collection of SpriteFrame entries, filled by SpriteSheetLoader and merged across
 * sheets.
 */
using System.Collections.Generic;

namespace JurassicDream
{
    public class SpriteSheet
    {
        private readonly IDictionary<string, SpriteFrame> spriteList;

        public SpriteSheet()
        {
            spriteList = new Dictionary<string, SpriteFrame>();
        }

        public void Add(string name, SpriteFrame sprite)
        {
            // Dictionary.Add throws ArgumentException if the name already exists.
            this.spriteList.Add(name, sprite);
        }

        public void Add(SpriteSheet otherSheet)
        {
             // A name found in both sheets throws the same way, and entries added before it stay
             // added.
             foreach(KeyValuePair<string, SpriteFrame> s in otherSheet.spriteList) spriteList.Add(s);
        }

        public SpriteFrame Sprite(string sprite)
        {
            // An unknown name throws KeyNotFoundException.
            return this.spriteList[sprite];
        }
    }
}
