using System;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The values a new record starts with: blank texts; numbers, flags and dates left at zero.
    /// </summary>
    public static class Defaults
    {
        /// <summary>Sets every writable text member of the entity to blank.</summary>
        public static void Initialize(object entity)
        {
            foreach (var property in entity.GetType().GetProperties())
            {
                if (property.CanWrite && property.PropertyType == typeof(string) && property.GetValue(entity, null) == null)
                {
                    property.SetValue(entity, string.Empty, null);
                }
            }
        }
    }
}
