/*
 * Runs its child behavior until a fixed number of wall-clock seconds has passed, then returns
 * Completed without running the child.
 */
using CashierCrisis.UserInterface;
using Microsoft.Xna.Framework;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CashierCrisis.Behaviors
{
    [DefaultProperty("Seconds")]
    public class Timer : Decorator
    {
        private DateTime _endTime;
        private int _seconds = 0;

        [Category("Settings")]
        [Description("How long this behavior's child will run")]
        public int Seconds
        {
            get { return _seconds; }
            set { _seconds = value; }
        }

        public override Status Execute(GameTime gameTime)
        {
            // MinValue marks a timer not yet started, so the deadline counts from the first
            // Execute call; nothing here resets it, so calls after expiry keep returning
            // Completed.
            if (_endTime == DateTime.MinValue)
            {
                _endTime = DateTime.Now.AddSeconds(Seconds);
            }

            if(DateTime.Now >= _endTime)
            {
                return Completed;
            }
            else
            {
                
                return Child.Execute(gameTime);
            }

        }
    }
}
