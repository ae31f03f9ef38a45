/*
 * An extension method that tests whether two points lie within a distance, with the boundary
 * counted as close. For example, points 0.9 apart with maxDistance 0.9 return true.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Core
{
    public static class VectorExtensions
    {
        public static bool Close(this Vector2 v, Vector2 position, float maxDistance)
        {
            var distance = Vector2.Distance(v, position);

            if (distance <= maxDistance)
                return true;

            return false;
        }
    }
}
