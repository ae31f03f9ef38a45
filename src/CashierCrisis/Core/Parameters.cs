/*
 * Stores global values by name in one static dictionary. Setting a name again overwrites its
 * value. GetParam throws for an unknown name, or when the stored value cannot be cast to T.
 */
using System.Collections.Generic;

namespace CashierCrisis.Core
{
    /// <summary>
    /// Global game parameters stored by name
    /// </summary>
    public static class Parameters
    {
        private static Dictionary<string, object> _parameters = new Dictionary<string, object>();

        public static void SetParam(string name, object value)
        {
            _parameters[name] = value;
        }

        public static T GetParam<T>(string name)
        {
            return (T)_parameters[name];
        }
    }
}
