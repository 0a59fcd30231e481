/*
 * Copies values in both directions between a model and its record through reflection, using the
 * name pairs that the subclass's GetfieldMap returns. SetModelFields writes record members into
 * model properties. SetEntityFields does the reverse with the same pairs. Each copy reads the
 * source member, finds the target as a property or else a field, and converts the value to the
 * target's type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Copies values between a model and its record by the pairs of member names a mapper gives:
    /// model property name on the left, record member name on the right.
    /// </summary>
    public abstract class ModelMapperBase<TModel, TEntity> : IModelMapper<TModel, TEntity>
    {
        /// <summary>
        /// Only public instance members are found; a non-public or static name counts as missing
        /// and makes Read or Copy throw.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// The pairs of model property name and record member name.
        /// </summary>
        protected abstract Dictionary<string, string> GetfieldMap();

        /// <summary>
        /// Copies every mapped record member into the model.
        /// </summary>
        public void SetModelFields(TModel model, TEntity entity)
        {
            foreach (KeyValuePair<string, string> pair in GetfieldMap())
            {
                Copy(entity, pair.Value, model, pair.Key);
            }
        }

        /// <summary>
        /// Copies every mapped model property into the record.
        /// </summary>
        public void SetEntityFields(TEntity entity, TModel model)
        {
            foreach (KeyValuePair<string, string> pair in GetfieldMap())
            {
                Copy(model, pair.Key, entity, pair.Value);
            }
        }

        private static void Copy(object source, string sourceName, object target, string targetName)
        {
            // The source is read first, so a missing source member throws even when the target is
            // a read-only property that would be skipped.
            object value = Read(source, sourceName);
            PropertyInfo property = target.GetType().GetProperty(targetName, Members);
            if (property != null)
            {
                // A property without a setter is skipped without error; no field of the same name
                // is tried instead.
                if (property.CanWrite)
                {
                    property.SetValue(target, Convert(value, property.PropertyType));
                }
                return;
            }
            FieldInfo field = target.GetType().GetField(targetName, Members);
            if (field == null)
            {
                throw new InvalidOperationException(target.GetType().Name + " has no member " + targetName + ".");
            }
            field.SetValue(target, Convert(value, field.FieldType));
        }

        private static object Read(object source, string name)
        {
            PropertyInfo property = source.GetType().GetProperty(name, Members);
            if (property != null)
            {
                return property.GetValue(source);
            }
            FieldInfo field = source.GetType().GetField(name, Members);
            if (field == null)
            {
                throw new InvalidOperationException(source.GetType().Name + " has no member " + name + ".");
            }
            return field.GetValue(source);
        }

        private static object Convert(object value, Type targetType)
        {
            Type type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (value == null)
            {
                // Null becomes the default of a non-nullable value type, so null into an int gives
                // 0. It stays null for nullable and reference types.
                return targetType.IsValueType && Nullable.GetUnderlyingType(targetType) == null ? Activator.CreateInstance(targetType) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            // An enum goes through its underlying type: 2L into an enum over int becomes the int
            // 2, then that enum value.
            if (type.IsEnum)
            {
                return Enum.ToObject(type, System.Convert.ChangeType(value, Enum.GetUnderlyingType(type), System.Globalization.CultureInfo.InvariantCulture));
            }
            // With the invariant culture, "1.5" becomes 1.5m for a decimal target whatever the
            // current culture is. A nullable target gets its underlying type here.
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
