using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using Sage.AOF;

namespace Sage.Business.AOF
{
    /// <summary>
    /// An agent the entity service hangs on an entity's table when it fills it.
    /// </summary>
    public interface IEntityRulesAgent
    {
        /// <summary>
        /// Attaches the agent's rules to the table.
        /// </summary>
        void Activate(WorkingSet workingSet, DataTable dataTable);
    }

    /// <summary>
    /// The base of the entity rules agents: keeps the working set and table, and carries the properties its
    /// entity definition gives it until <see cref="SetParameters"/> applies them.
    /// </summary>
    public abstract class EntityRulesAgent : IEntityRulesAgent
    {
        /// <summary>The table the agent is hung on.</summary>
        protected DataTable dataTable;

        /// <summary>The working set the table was filled for.</summary>
        protected WorkingSet workingSet;

        private IDictionary<string, string> _parameters = new Dictionary<string, string>();

        /// <summary>
        /// Keeps the working set and table and calls <see cref="OnActivate"/>.
        /// </summary>
        public void Activate(WorkingSet workingSet, DataTable dataTable)
        {
            this.workingSet = workingSet;
            this.dataTable = dataTable;
            OnActivate();
        }

        /// <summary>
        /// The agent's work: attach its handlers to <see cref="dataTable"/>.
        /// </summary>
        protected virtual void OnActivate()
        {
        }

        /// <summary>
        /// Sets the public properties of the target named by the agent's definition to the values it gives.
        /// </summary>
        protected void SetParameters(object target)
        {
            foreach (KeyValuePair<string, string> parameter in _parameters)
            {
                PropertyInfo property = target.GetType().GetProperty(parameter.Key, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !property.CanWrite)
                {
                    throw new ArgumentException(target.GetType().FullName + " has no settable property " + parameter.Key + ".");
                }

                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value = type.IsEnum ? Enum.Parse(type, parameter.Value) : Convert.ChangeType(parameter.Value, type, CultureInfo.InvariantCulture);
                property.SetValue(target, value, null);
            }
        }

        /// <summary>
        /// Gives the agent the properties of its entity definition.
        /// </summary>
        internal void SetDefinitionParameters(IDictionary<string, string> parameters)
        {
            _parameters = parameters;
        }
    }
}
