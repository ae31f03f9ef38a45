/*
 * Behavior leaf that holds the Entity it acts on; Execute still returns Failed from Behavior.
 */
using System;

using Microsoft.Xna.Framework;
using CashierCrisis.Entities;

namespace CashierCrisis.Behaviors
{
    public class Action : Behavior, IAction
    {
        public Entity Entity { get; set; }

        public Action()
        {

        }
    }
}
