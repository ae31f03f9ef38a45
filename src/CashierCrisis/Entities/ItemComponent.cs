/*
 * A component that carries a list of item IDs plus same-item and similar-item bonus values.
 * ItemCount reads the list's current length.
 */
using System.Collections.Generic;

namespace CashierCrisis.Entities
{
    public class ItemComponent : Component
    {
        private double _sameItemBonus;
        private double _similarItemBonus;

        public double SameItemBonus
        {
            get { return _sameItemBonus; }
            set { _sameItemBonus = value; }
        }

        public double SimilarItemBonus
        {
            get { return _similarItemBonus; }
            set { _similarItemBonus = value; }
        }

        /// <summary>
        /// This list is public and mutable, so callers add or remove IDs directly. Duplicate IDs
        /// are allowed, and each one counts toward ItemCount.
        /// </summary>
        public List<int> ItemIDs = new List<int>();
        public ItemComponent(string name):base(name)
        {

        }
        public int ItemCount
        {
            get
            {
                return ItemIDs.Count;
                
            }
        }

    }
}
