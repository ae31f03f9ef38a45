/*
 * Lists the four customer colors, which are passed along when choosing customer sprites.
 */
namespace CashierCrisis
{
    public enum CustomerColor
    {
        Red,
        Green,
        Blue,
        Yellow
    }
}
