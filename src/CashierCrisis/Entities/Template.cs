/*
 * Static, name-keyed registry of entities that other entities can copy from through Entity.Copy.
 */
using System.Collections.Generic;

namespace CashierCrisis.Entities
{
    public static class Template
    {
        private static Dictionary<string, Entity> _templates = new Dictionary<string, Entity>();

        public static void ApplyTemplate(string templateName, Entity entity)
        {
            // An unknown name throws KeyNotFoundException.
            entity.Copy(_templates[templateName]);
        }

        public static void CreateTemplate(string name, Entity entity)
        {
            // A duplicate name throws ArgumentException; the entity is stored by reference.
            _templates.Add(name, entity);
        }
    }
}
