/*
 * Holds one behavior and executes it on every component update, ignoring the returned status. Add
 * replaces any earlier behavior, so a behavior must be added before the first update.
 */
using Microsoft.Xna.Framework;
using CashierCrisis.Behaviors;

namespace CashierCrisis.Entities
{
    /// <summary>
    /// executes the entity's behavior tree each update
    /// </summary>
    public class BrainComponent : Component
    {
        private Behavior _behavior;

        public BrainComponent(string name) : base(name)
        {
        }

        public void Add(Behavior behavior)
        {
            _behavior = behavior;
        }

        public override void Update(GameTime gameTime)
        {
            _behavior.Execute(gameTime);
        }
    }
}
