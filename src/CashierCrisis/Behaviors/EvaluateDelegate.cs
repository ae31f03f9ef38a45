/*
 * Declares a parameterless delegate type that returns a bool.
 */
namespace CashierCrisis.Behaviors
{
    public delegate bool EvaluateDelegate();
}
