/*
 * Holds a customer's stats as public read-write properties, so XmlSerializer can fill them from a
 * Customer root element.
 */
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace CashierCrisis
{
    [XmlRoot("Customer")]
    public class Customer
    {
        #region Special Statistics
        public int Mood { get; set; }
        public int MoodGrowthRate { get; set; }
        public int MoodDecayRate { get; set; }
        public int Speed { get; set; }

        #region Purchase
        /// <summary>
        /// Purchase bonuses are doubles, unlike the integer mood and speed stats above.
        /// </summary>
        public double SameItemBonus { get; set; }
        public double SimilarItemBonus { get; set; }
        #endregion
        #endregion
    }
}
