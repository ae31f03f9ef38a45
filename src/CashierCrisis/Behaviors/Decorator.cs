/*
 * A behavior node that holds at most one child behavior, exposed as Child for XML serialization.
 */
using CashierCrisis.UserInterface;
using System.Xml.Serialization;

namespace CashierCrisis.Behaviors
{
    [XmlRoot("Decorator")]
    public abstract class Decorator : Behavior
    {
        private Behavior _child = null;

        [XmlElement("Child")]
        public Behavior Child
        {
            get { return _child; }
            protected set { _child = value; }
        }

        /// <summary>
        /// The behavior is attached first and then replaces any earlier child, so a second Add
        /// overwrites the child rather than appending to it. The new child is returned so calls can
        /// chain.
        /// </summary>
        public override Behavior Add(Behavior behavior)
        {
            Attach(behavior);

            Child = behavior;

            return Child;
        }

        protected Decorator()
        {

        }
    }
}
