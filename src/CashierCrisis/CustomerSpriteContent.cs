/*
 * Loads and caches the customer textures and hands them out by body type, mood and color.
 * LoadContent must run before GetSprite, because GetSprite only looks up textures in the shared
 * dictionary that the loader fills. Both sides build the same "Customer_{name}_{mood}_{color}"
 * key.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace CashierCrisis
{
    public static class CustomerSpriteContent
    {
        /// <summary>
        /// Keys equal the asset file names, for example "Customer_Girl_Puzzled_" followed by a
        /// CustomerColor name.
        /// </summary>
        private static Dictionary<string, Texture2D> sprites = new Dictionary<string, Texture2D>();

        /// <summary>
        /// Loads 48 textures: 24 each for "Man" and "Girl". A second call throws, because
        /// Dictionary.Add rejects keys that already exist.
        /// </summary>
        public static void LoadContent(ContentManager content)
        {
            LoadSprites(content, "Man");
            LoadSprites(content, "Girl");
        }

        /// <summary>
        /// The mood must match a loaded mood exactly, such as "SuperAngry". Any combination that
        /// was never loaded makes the indexer throw KeyNotFoundException.
        /// </summary>
        public static Texture2D GetSprite(string name, string mood, CustomerColor color)
        {
            /* generate texture token */
            StringBuilder token = new StringBuilder();
            token.Append("Customer_");
            token.Append(name);
            token.Append("_");
            token.Append(mood);
            token.Append("_");
            // The enum is written as its member name, just as the loader's string concatenation
            // writes it, so the keys match.
            token.Append(color);

            /* return texture */
            return sprites[token.ToString()];
        }

        /// <summary>
        /// Six moods with four colors each gives 24 textures per name.
        /// </summary>
        private static void LoadSprites(ContentManager content, string name)
        {
            /* sprite directory */
            string directory = "Sprites//Customers//" + name + "//";

            /* load neutral sprites */
            for(int i = 0; i < 4; i++)
            {
                // Casting 0 to 3 to CustomerColor takes the first four color values.
                string filename = "Customer_" + name + "_Neutral_" + (CustomerColor)i;
                sprites.Add(filename, content.Load<Texture2D>(directory + filename));
            }

            /* load happy sprites */
            for(int i = 0; i < 4; i++)
            {
                string filename = "Customer_" + name + "_Happy_" + (CustomerColor)i;
                sprites.Add(filename, content.Load<Texture2D>(directory + filename));
            }

            /* load super happy sprites */
            for (int i = 0; i < 4; i++)
            {
                string filename = "Customer_" + name + "_SuperHappy_" + (CustomerColor)i;
                sprites.Add(filename, content.Load<Texture2D>(directory + filename));
            }

            /* load angry sprites */
            for(int i = 0; i < 4; i++)
            {
                string filename = "Customer_" + name + "_Angry_" + (CustomerColor)i;
                sprites.Add(filename, content.Load<Texture2D>(directory + filename));
            }

            /* load super angry sprites */
            for(int i = 0; i < 4; i++)
            {
                string filename = "Customer_" + name + "_SuperAngry_" + (CustomerColor)i;
                sprites.Add(filename, content.Load<Texture2D>(directory + filename));
            }

            /* load puzzled sprites */
            for(int i = 0; i < 4; i++)
            {
                string filename = "Customer_" + name + "_Puzzled_" + (CustomerColor)i;
                sprites.Add(filename, content.Load<Texture2D>(directory + filename));
            }
        }
    }
}
