using System;

using CashierCrisis.Core;
using Microsoft.Xna.Framework;
using System.Xml.Serialization;

namespace CashierCrisis.Behaviors
{
    /// <summary>
    /// Serialized under the element name "Node". Parent and CurrentStatus are runtime state and are
    /// left out of XML.
    /// </summary>
    [XmlRootAttribute("Node")]
    public abstract class Behavior : IVisitable
    {
        /// <summary>
        /// Parent Node or Behavior
        /// </summary>
        [XmlIgnore]
        public Behavior Parent { get; set; }

        /// <summary>
        /// Current behavior tree node status
        /// defaults to inactive
        /// </summary>
        [XmlIgnore]
        public Status CurrentStatus { get; set; }

        /// <summary>
        /// Accessor for Is Root Node
        /// </summary>
        [XmlIgnore]
        public bool IsRoot
        {
            // A node with no parent is treated as the root, including a detached node that was
            // never added to a tree.
            get { return Parent == null; }
        }

        /// <summary>
        /// Accessor for root node
        /// </summary>
        [XmlIgnore]
        public Behavior Root
        {
            get
            {
                if (IsRoot)
                {
                    return this;
                }

                // From here Parent is known to be non-null, so the walk starts one level up.
                Behavior parentNode = Parent;

                /* walk up tree */
                while(parentNode.Parent != null)
                {
                    parentNode = parentNode.Parent;
                }

                return parentNode;
            }
        }


        /// <summary>
        /// Virtual execute method stub
        /// </summary>
        /// <param name="gameTime">GameTime.dt update tick</param>
        /// <returns>Status</returns>
        public virtual Status Execute(GameTime gameTime)
        {
            // The base node fails by default. Reading Failed also records it in CurrentStatus.
            return Failed;
        }

        /// <summary>
        /// Virtual Add Behavior method
        /// </summary>
        /// <param name="behavior"></param>
        /// <returns></returns>
        public virtual Behavior Add(Behavior behavior)
        {
            // Leaf nodes cannot hold children; composites override this.
            throw new NotImplementedException("Adding Behaviors not supported");
        }

        /// <summary>
        /// Virtual attach behavior method
        /// </summary>
        /// <param name="behavior"></param>
        public virtual void Attach(Behavior behavior)
        {
            // The base check only rejects null children. Overrides can add more work on top of it.
            if (behavior == null)
            {
                throw new NullReferenceException("Child behaviors cannot be null");
            }
        }

        /// <summary>
        /// Initialize the behavior node
        /// </summary>
        public virtual void Init()
        {
            /* null operation for virtual call */
        }

        #region Behavior Status Return Names

        /// <summary>
        /// Representation of inactive status for
        /// behavior nodes
        /// </summary>
        protected Status Inactive
        {
            // Each of these status getters also writes CurrentStatus. Returning one of them
            // records the node's last result as a side effect, so don't read them just to compare.
            get
            {
                CurrentStatus = Status.Inactive;
                return Status.Inactive;
            }
        }

        /// <summary>
        /// Representation of completed status for
        /// behavior nodes
        /// </summary>
        protected Status Completed
        {
            get
            {
                CurrentStatus = Status.Completed;
                return Status.Completed;
            }
        }

        /// <summary>
        /// Representation of failed status for
        /// behavior nodes
        /// </summary>
        protected Status Failed
        {
            get
            {
                CurrentStatus = Status.Failed;
                return Status.Failed;
            }
        }

        /// <summary>
        /// Representation of running status for
        /// behavior nodes
        /// </summary>
        protected Status Running
        {
            get
            {
                CurrentStatus = Status.Running;
                return Status.Running;
            }
        }

        #endregion

        /// <summary>
        /// Accepts visitor for the visitor design pattern
        /// visits every node in a given behavior tree
        /// </summary>
        /// <param name="visitor"></param>
        public void Accept(IVisitor visitor)
        {
            // Only this node is passed to the visitor. Any descent into children is left to the
            // visitor.
            visitor.Visit(this);
        }

    }
}
