/*
 * Condition that passes only while the entity's "mood" component reports neither angry nor super
 * angry.
 */
using CashierCrisis.Entities;

namespace CashierCrisis.Behaviors
{
    public class ConditionCustomerMad : Condition
    {
        public override bool Evaluate()
        {
            MoodComponent mood = Entity.GetComponent("mood") as MoodComponent;
            return (!mood.IsAngry && !mood.IsSuperAngry); 
        }
    }
}
