/*
 * Stores sprite fonts by name. Adding a font under an existing name replaces it, and getting an
 * unknown name throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis.Managers
{
    public class FontManager
    {
        private Dictionary<string, SpriteFont> _fonts = new Dictionary<string, SpriteFont>();

        public void AddFont(SpriteFont font, string name)
        {
            _fonts[name] = font;
        }

        public SpriteFont GetFont(string name)
        {
            return _fonts[name];
        }
    }
}
