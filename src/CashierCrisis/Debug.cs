/*
 * Declares LogCategory, an enum with three values: General, Error and Game.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis
{
    public enum LogCategory
    {
        General,
        Error,
        Game
    }
}
