/*
 * Keeps a mood between 0 and 100, starting at 50, that changes each update by the growth and decay
 * rates, each switched on by its own flag. Decay starts on and growth starts off. The thresholds
 * split the range into five bands, which MoodName, IsAngry and IsSuperAngry read. Every update
 * also copies the mood into the entity's "status" bar and moves the bar above the entity, so that
 * component must exist.
 */
using System;
using Microsoft.Xna.Framework;

namespace CashierCrisis.Entities
{
    /// <summary>
    /// customer mood from 0 to 100, growing and decaying by points a second
    /// </summary>
    public class MoodComponent : Component
    {
        public const int SuperAngryMood = 15;
        public const int AngryMood = 30;
        public const int HappyMood = 60;
        public const int SuperHappyMood = 80;

        private double _mood = 50;
        private double _moodGrowthRate;
        private double _moodDecayRate;
        private bool _isGrowing = false;
        private bool _isDecaying = true;

        public double Mood
        {
            get { return _mood; }
            set { _mood = value; }
        }

        public double MoodGrowthRate
        {
            get { return _moodGrowthRate; }
            set { _moodGrowthRate = value; }
        }

        public double MoodDecayRate
        {
            get { return _moodDecayRate; }
            set { _moodDecayRate = value; }
        }

        public bool IsGrowing
        {
            get { return _isGrowing; }
            set { _isGrowing = value; }
        }

        public bool IsDecaying
        {
            get { return _isDecaying; }
            set { _isDecaying = value; }
        }

        public bool IsAngry
        {
            get { return _mood < AngryMood; }
        }

        public bool IsSuperAngry
        {
            get { return _mood < SuperAngryMood; }
        }

        /// <summary>
        /// mood name used in the customer's sprite names
        /// </summary>
        public string MoodName
        {
            get
            {
                // Bands are checked from the lowest up, each bound exclusive. So 14.9 is
                // SuperAngry, 15 is Angry, 59.9 is Neutral, 60 is Happy, and 80 or more is
                // SuperHappy.
                if (_mood < SuperAngryMood) return "SuperAngry";
                if (_mood < AngryMood) return "Angry";
                if (_mood < HappyMood) return "Neutral";
                if (_mood < SuperHappyMood) return "Happy";
                return "SuperHappy";
            }
        }

        public MoodComponent(string name) : base(name)
        {
        }

        public override void Update(GameTime gameTime)
        {
            double seconds = gameTime.ElapsedGameTime.TotalSeconds;

            // Both flags can be on at once, which applies the net rate. With growth 10 and decay 4
            // over 0.5 seconds, the mood rises by 3.
            if (IsGrowing)
            {
                _mood += MoodGrowthRate * seconds;
            }
            if (IsDecaying)
            {
                _mood -= MoodDecayRate * seconds;
            }
            // Clamping after both changes keeps the mood within 0 to 100, however large the rates
            // or the frame time.
            _mood = Math.Clamp(_mood, 0, 100);

            /* show the mood on the status bar above the customer */
            var bar = Entity.GetComponent("status") as StatusBarComponent;
            // The cast truncates, so a mood of 59.9 shows as 59.
            bar.Current = (int)_mood;
            // Places the bar BarHeight above the entity's position, so the bar follows the entity
            // as it moves.
            bar.Position = new Vector2(Entity.Position.X, Entity.Position.Y - bar.BarHeight);
        }
    }
}
