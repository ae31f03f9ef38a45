/*
 * Plain data that holds one customer's tuning values and maps to a Customer XML element.
 * XmlSerializer fills it through the public parameterless constructor and the public setters. The
 * setters store values exactly as given, with no range or null checks, so any limits on mood,
 * rates, speed or bonuses must be applied by the code that reads this data.
 */
using System.Xml.Serialization;

namespace CashierCrisis
{
    [XmlRoot("Customer")]
    public class CustomerData
    {
        private string _name;
        /// <summary>
        /// Mood, its growth and decay rates, and speed are whole numbers. The two bonus fields
        /// below are doubles, the same type as the bonus fields on ItemComponent.
        /// </summary>
        private int _mood;
        private int _moodGrowthRate;
        private int _moodDecayRate;
        private int _speed;
        private double _sameItemBonus;
        private double _similarItemBonus;

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
            }
        }

        public int Mood
        {
            get
            {
                return _mood;
            }

            set
            {
                _mood = value;
            }
        }

        public int MoodGrowthRate
        {
            get
            {
                return _moodGrowthRate;
            }

            set
            {
                _moodGrowthRate = value;
            }
        }

        public int MoodDecayRate
        {
            get
            {
                return _moodDecayRate;
            }

            set
            {
                _moodDecayRate = value;
            }
        }

        public int Speed
        {
            get
            {
                return _speed;
            }

            set
            {
                _speed = value;
            }
        }

        public double SameItemBonus
        {
            get
            {
                return _sameItemBonus;
            }

            set
            {
                _sameItemBonus = value;
            }
        }

        public double SimilarItemBonus
        {
            get
            {
                return _similarItemBonus;
            }

            set
            {
                _similarItemBonus = value;
            }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances during
        /// deserialization.
        /// </summary>
        public CustomerData()
        {
        }
    }
}
