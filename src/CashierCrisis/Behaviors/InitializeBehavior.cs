using CashierCrisis.Core;
using CashierCrisis.Entities;

namespace CashierCrisis.Behaviors
{
    /// <summary>
    /// visitor that gives the actions it visits the entity they work on
    /// </summary>
    public class InitializeBehavior : IVisitor
    {
        private Entity _entity;

        public InitializeBehavior(Entity entity)
        {
            _entity = entity;
        }

        public void Visit(Behavior behavior)
        {
            IAction action = behavior as IAction;
            if (action != null)
            {
                action.Entity = _entity;
            }
        }
    }
}
