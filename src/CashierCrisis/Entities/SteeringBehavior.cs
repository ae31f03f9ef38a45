/*
 * Lists steering behavior kinds as named enum values.
 */
namespace CashierCrisis.Entities
{
    public enum SteeringBehavior
    {
        Arrive,
        Evade,
        Flee,
        Pursuit,
        Seek,
        Seperation
    }
}
