using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace CashierCrisis
{
    public enum Category
    {
        General,
        Error,
        Game
    }
}
