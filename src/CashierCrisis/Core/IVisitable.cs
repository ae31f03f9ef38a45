/*
 * Declares the Accept method, which takes an IVisitor.
 */
namespace CashierCrisis.Core
{
    public interface IVisitable
    {
        void Accept(IVisitor visitor);
    }
}
