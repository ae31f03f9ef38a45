/*
 * Reuses returned entities last in, first out, and creates a new one only when none are waiting.
 * The size sets the stack's initial capacity, not a limit.
 */
using System.Collections.Generic;

namespace CashierCrisis.Entities
{
    /// <summary>
    /// hands back returned entities before making new ones
    /// </summary>
    public class EntityPool
    {
        private Stack<Entity> _returned;

        public EntityPool(int size)
        {
            _returned = new Stack<Entity>(size);
        }

        public Entity Fetch()
        {
            return (_returned.Count > 0) ? _returned.Pop() : new Entity();
        }

        public void Return(Entity entity)
        {
            _returned.Push(entity);
        }
    }
}
