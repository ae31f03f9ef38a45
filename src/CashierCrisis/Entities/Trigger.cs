namespace CashierCrisis.Entities
{
    /// <summary>
    /// stores triggered delegate
    /// </summary>
    public class Trigger
    {
        /// <summary>
        /// Public delegate field. Null means no handler, and OnTrigger then does nothing.
        /// </summary>
        public EntityDelegate Triggered;

        /// <summary>
        /// executes event delegate
        /// </summary>
        /// <param name="entity"></param>
        public virtual void OnTrigger(Entity entity)
        {
            // The null check keeps a trigger without a subscriber from throwing.
            if (Triggered != null)
                Triggered(entity);
        }

        /// <summary>
        /// virtual trigger event method
        /// </summary>
        /// <param name="entity"></param>
        public virtual void Try(Entity entity)
        {
            /* does nothing besides act like a virtual method hook */
        }

        /// <summary>
        /// update trigger called by component executing trigger
        /// </summary>
        public virtual void Update()
        {
            /* does nothing besides act like a virtual method hook */
        }
    }
}
