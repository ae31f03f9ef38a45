/*
 * Declares a visitor with a single Visit method that takes a Behavior.
 */
using CashierCrisis.Behaviors;

namespace CashierCrisis.Core
{
    public interface IVisitor
    {
        void Visit(Behavior behavior);
    }
}
