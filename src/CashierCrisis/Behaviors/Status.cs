/*
 * Lists a behavior's possible results. Inactive comes first, so it is the default value of an
 * unset Status.
 */
namespace CashierCrisis.Behaviors
{
    public enum Status
    {
        Inactive,
        Completed,
        Failed,
        Running
    }
}
