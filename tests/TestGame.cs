using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CashierCrisis.Tests
{
    /// <summary>
    /// starts the game as Main does and presses keys as a player would
    /// </summary>
    public static class TestGame
    {
        private const BindingFlags PrivateStatic = BindingFlags.NonPublic | BindingFlags.Static;

        public static CashierGame Start()
        {
            /* CustomerSpriteContent keeps the sprites of an earlier game in a static dictionary */
            ((IDictionary)typeof(CustomerSpriteContent).GetField("sprites", PrivateStatic).GetValue(null)).Clear();

            CashierGame game = new CashierGame();
            // set the static instance before the first frame, so code reaching the game through it
            // finds this one and not a game from an earlier test
            typeof(CashierGame).GetField("_instance", PrivateStatic).SetValue(null, game);
            game.RunOneFrame();
            return game;
        }

        public static T Service<T>(this CashierGame game) where T : class
        {
            return game.Services.GetService(typeof(T)) as T;
        }

        /// <summary>
        /// holds the keys down for a number of frames, then lets go
        /// </summary>
        public static void Hold(this CashierGame game, int frames, params Keys[] keys)
        {
            // keys added to this static list stay down until cleared
            var down = (List<Keys>)typeof(Keyboard).GetField("_keys", PrivateStatic).GetValue(null);
            down.AddRange(keys);
            Frames(game, frames);
            // this lets go of every held key, not only these; the extra frame lets the game see
            // them come up
            down.Clear();
            game.RunOneFrame();
        }

        public static void Press(this CashierGame game, params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                // keys go down one after another, each held two frames then released, never
                // together
                Hold(game, 2, key);
            }
        }

        public static void Frames(this CashierGame game, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                game.RunOneFrame();
            }
        }
    }
}
