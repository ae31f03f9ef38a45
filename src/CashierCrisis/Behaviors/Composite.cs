/*
 * Base for behavior nodes that keep an ordered list of child behaviors, which XML serialization
 * writes under a Children element.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using CashierCrisis.Entities;

using System.Xml.Serialization;

namespace CashierCrisis.Behaviors
{
    [XmlRootAttribute("Composite")]
    public abstract class Composite : Behavior
    {
        [XmlArray("Children")]
        public List<Behavior> Children { get; protected set; }

        public Composite()
        {
            Children = new List<Behavior>();
        }

        public override Behavior Add(Behavior behavior)
        {
            // Behavior.Attach throws on a null child, so a null never reaches the list; the child
            // is returned for chaining.
            Attach(behavior);
            Children.Add(behavior);
            return behavior;   
        }
    }
}
