using CashierCrisis.Entities;

namespace CashierCrisis.Behaviors
{
    /// <summary>
    /// behavior that works on an entity
    /// </summary>
    public interface IAction
    {
        Entity Entity { get; set; }
    }
}
