/*
 * Builds static tables that map change-request grid columns to reflected entity properties, each
 * paired with a transaction property type, a group type and a handler, and compares two entities
 * property by property. The add-on and detail tables are listed by hand. The lump-sum table is
 * derived when the type initializes, by scanning PJChangeRequestDetail for properties ending in
 * _Quantity. Every table entry gets its handler from a per-type cache, so entries naming the same
 * handler type share one instance.
 */
using VelreLor.AccountingCore;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Helpers;
using VelreLor.AccountingServices.Helpers.TransactionPropertyHandlers;
using VelreLor.AccountingServices.Interfaces.Helpers.TransactionPropertyHandlers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess
{
	internal static class GridLineHelper
	{
        #region "TransactionPropertyHandles"
        /// <summary>
        /// Cache of handler instances keyed by handler type. It must stay declared above the
        /// property tables: static field initializers run in textual order, and those tables call
        /// GetHandler, which would find a null map if this field were initialized later.
        /// </summary>
        private static Dictionary<Type, ITransactionPropertyHandler> _handlerMap = new Dictionary<Type, ITransactionPropertyHandler>();

        /// <summary>
        /// Returns true when every public property of T matches between the two entities, read
        /// through reflection on the static type T. Nulls match only each other, and double
        /// properties are compared with AcctgMath.IsNotEqual instead of Equals. The key property of
        /// type K declared on EntityBase&lt;K&gt; is ignored, so two rows with different keys but
        /// identical data compare equal.
        /// </summary>
        internal static bool EntitiesEqual<T, K>(T obj1, T obj2) where T : EntityBase<K>
        {
            Type type = typeof(T);
            
            foreach (PropertyInfo p in type.GetProperties())
            {
                object o1 = p.GetValue(obj1);
                object o2 = p.GetValue(obj2);

                if (o1 == null)
                {
                    if (o2 != null)
                        return false;
                }
                else if (p.PropertyType == typeof(double))
                {
                    if (AcctgMath.IsNotEqual((double)o1, (double)o2))
                        return false;
                }
                else if (p.PropertyType == typeof(K) && p.DeclaringType == typeof(EntityBase<K>))
                {
                    // Primary key - skip it.
                }
                else if (!o1.Equals(o2))
                {
                    // Remaining properties use the runtime Equals of the first value, so reference
                    // types without an Equals override compare by identity.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up a public property by exact name. Type.GetProperty returns null when none
        /// matches, so a misspelled name leaves an entry with a null Property instead of failing
        /// here.
        /// </summary>
        private static PropertyInfo PropertyOf<T>(string name)
        {
            return typeof(T).GetProperty(name);
        }

        /// <summary>
        /// Creates a handler of type T through its parameterless constructor on first request and
        /// returns the cached instance afterwards. For example, the cost and price entries both ask
        /// for TransactionPropertyAmountHandler and receive the same object.
        /// </summary>
        private static ITransactionPropertyHandler GetHandler<T>() where T : ITransactionPropertyHandler
        {
            if (!_handlerMap.ContainsKey(typeof(T)))
                _handlerMap[typeof(T)] = (ITransactionPropertyHandler)Activator.CreateInstance(typeof(T));

            return _handlerMap[typeof(T)];
        }

        /// <summary>
        /// Add-on grid columns on PJDAddOn. The contract item entry is the only one here placed in
        /// the ALL group rather than ADDON.
        /// </summary>
        internal static readonly IEnumerable<PropertyGroupName> ADDON_PROPERTY_LIST = new PropertyGroupName[]
        {
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_COST_CODE, Group = TransactionGroupType.TRAN_GROUPTYPE_ADDON, Property = PropertyOf<PJDAddOn>("Cost_Code"), Handler = GetHandler<TransactionPropertyCostCodeHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_CONTRACT_ITEM, Group = TransactionGroupType.TRAN_GROUPTYPE_ALL, Property = PropertyOf<PJDAddOn>("Contract_Item"), Handler = GetHandler<TransactionPropertyContractItemHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_DESCRIPTION, Group = TransactionGroupType.TRAN_GROUPTYPE_ADDON, Property = PropertyOf<PJDAddOn>("Description"), Handler = GetHandler<TransactionPropertyDescriptionHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_EXTRA, Group = TransactionGroupType.TRAN_GROUPTYPE_ADDON, Property = PropertyOf<PJDAddOn>("Extra"), Handler = GetHandler<TransactionPropertyExtraHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_COST_AMOUNT, Group = TransactionGroupType.TRAN_GROUPTYPE_ADDON, Property = PropertyOf<PJDAddOn>("Cost"), Handler = GetHandler<TransactionPropertyAmountHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_PRICE_AMOUNT, Group = TransactionGroupType.TRAN_GROUPTYPE_ADDON, Property = PropertyOf<PJDAddOn>("Price"), Handler = GetHandler<TransactionPropertyAmountHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_CATEGORY, Group = TransactionGroupType.TRAN_GROUPTYPE_ADDON, Property = PropertyOf<PJDAddOn>("Category"), Handler = GetHandler<TransactionPropertyCategoryHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_EXCLUDE, Group = TransactionGroupType.TRAN_GROUPTYPE_ADDON, Property = PropertyOf<PJDAddOn>("Exclude_From_Contract"), Handler = GetHandler<TransactionPropertyExcludeHandler>() }
        };

        /// <summary>
        /// Detail grid columns on PJChangeRequestDetail, spread across the ALL, PRODUCTION and
        /// TIME_MAT groups. Quantity is kept out of this list and held in the two arrays below, so
        /// a caller can choose which group quantity belongs to.
        /// </summary>
        internal static readonly IEnumerable<PropertyGroupName> DETAIL_PROPERTY_LIST = new PropertyGroupName[]
        {
            new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_COST_CODE, Group = TransactionGroupType.TRAN_GROUPTYPE_ALL, Property = PropertyOf<PJChangeRequestDetail>("Cost_Code"), Handler = GetHandler<TransactionPropertyCostCodeHandler>()},
            new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_CONTRACT_ITEM, Group = TransactionGroupType.TRAN_GROUPTYPE_ALL, Property = PropertyOf<PJChangeRequestDetail>("Contract_Item"), Handler = GetHandler<TransactionPropertyContractItemHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_DESCRIPTION, Group = TransactionGroupType.TRAN_GROUPTYPE_ALL, Property = PropertyOf<PJChangeRequestDetail>("Description"), Handler = GetHandler<TransactionPropertyDescriptionHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_EXTRA, Group = TransactionGroupType.TRAN_GROUPTYPE_ALL, Property = PropertyOf<PJChangeRequestDetail>("Extra"), Handler = GetHandler<TransactionPropertyExtraHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_UNIT_PRICE_CONTRACTITEM, Group = TransactionGroupType.TRAN_GROUPTYPE_ALL, Property = PropertyOf<PJChangeRequestDetail>("Unit_Price_CI"), Handler = GetHandler<TransactionPropertyUnitPriceContractItemHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_PRODUCTION_UNITS, Group = TransactionGroupType.TRAN_GROUPTYPE_PRODUCTION, Property = PropertyOf<PJChangeRequestDetail>("Production_Units"), Handler = GetHandler<TransactionPropertyUnitsHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_COST_AMOUNT, Group = TransactionGroupType.TRAN_GROUPTYPE_TIME_MAT, Property = PropertyOf<PJChangeRequestDetail>("Cost"), Handler = GetHandler<TransactionPropertyAmountHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_PRICE_AMOUNT, Group = TransactionGroupType.TRAN_GROUPTYPE_TIME_MAT, Property = PropertyOf<PJChangeRequestDetail>("Price"), Handler = GetHandler<TransactionPropertyAmountHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_CATEGORY, Group = TransactionGroupType.TRAN_GROUPTYPE_TIME_MAT, Property = PropertyOf<PJChangeRequestDetail>("Category"), Handler = GetHandler<TransactionPropertyCategoryHandler>() },
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_UNIT_COST, Group = TransactionGroupType.TRAN_GROUPTYPE_TIME_MAT, Property = PropertyOf<PJChangeRequestDetail>("Unit_Cost"), Handler = GetHandler<TransactionPropertyUnitCostHandler>() }
        };

        /// <summary>
        /// Same Quantity property and handler as QUANTITY_TIME_MAT, differing only in the group.
        /// </summary>
        internal static readonly PropertyGroupName[] QUANTITY_ALL = new PropertyGroupName[]
        {
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_QUANTITY, Group = TransactionGroupType.TRAN_GROUPTYPE_ALL, Property = PropertyOf<PJChangeRequestDetail>("Quantity"), Handler = GetHandler<TransactionPropertyUnitsHandler>() }
        };

        internal static readonly PropertyGroupName[] QUANTITY_TIME_MAT = new PropertyGroupName[]
        {
			new PropertyGroupName { PropertyType = TransactionPropertyType.TRAN_PROPTYPE_QUANTITY, Group = TransactionGroupType.TRAN_GROUPTYPE_TIME_MAT, Property = PropertyOf<PJChangeRequestDetail>("Quantity"), Handler = GetHandler<TransactionPropertyUnitsHandler>() }
        };

        /// <summary>
        /// Each property ending in _Quantity, in any case, marks one group. Its prefix before the
        /// first underscore selects the group enum value and the sibling properties. Five entries
        /// are then added per group, in the fixed order category, quantity, cost, cost per unit,
        /// price. Groups appear in the order GetProperties returns their quantity properties.
        /// </summary>
        private static IEnumerable<PropertyGroupName> GenerateLumpSumProperties()
        {
            List<PropertyGroupName> properties = new List<PropertyGroupName>();

            PropertyInfo[] allProperties = (typeof(PJChangeRequestDetail)).GetProperties();

            foreach (PropertyInfo p in allProperties.Where(x => x.Name.EndsWith("_Quantity", StringComparison.OrdinalIgnoreCase)))
            {
                // For a property named Xyz_Quantity, IndexOf finds the underscore at 3 and s
                // becomes Xyz.
                string s = p.Name.Substring(0, p.Name.IndexOf('_'));

                // Takes the first TransactionGroupType name containing the upper-cased prefix, so
                // Xyz matches any name containing XYZ. If no name matches, gs is null and
                // Enum.Parse throws. Because the result feeds a static field, that surfaces as a
                // type initialization failure of this class.
                string gs = Enum.GetNames(typeof(TransactionGroupType)).FirstOrDefault(x => x.Contains(s.ToUpperInvariant()));
                TransactionGroupType g = (TransactionGroupType)Enum.Parse(typeof(TransactionGroupType), gs);

                // Siblings are matched by prefix ignoring case, so properties of another group
                // whose name starts with the same letters are included as well.
                IEnumerable<PropertyInfo> groupProperties = allProperties.Where(x => x.Name.StartsWith(s, StringComparison.OrdinalIgnoreCase));

                properties.Add(GetFromProperties(groupProperties, g, "_Category", TransactionPropertyType.TRAN_PROPTYPE_CATEGORY, GetHandler<TransactionPropertyCategoryHandler>()));
                properties.Add(GetFromProperties(groupProperties, g, "_Quantity", TransactionPropertyType.TRAN_PROPTYPE_QUANTITY, GetHandler<TransactionPropertyUnitsHandler>()));
                properties.Add(GetFromProperties(groupProperties, g, "_Cost", TransactionPropertyType.TRAN_PROPTYPE_COST_AMOUNT, GetHandler<TransactionPropertyAmountHandler>()));
                properties.Add(GetFromProperties(groupProperties, g, "_Cost_Per_Unit", TransactionPropertyType.TRAN_PROPTYPE_UNIT_COST, GetHandler<TransactionPropertyUnitCostHandler>()));
                properties.Add(GetFromProperties(groupProperties, g, "_Price", TransactionPropertyType.TRAN_PROPTYPE_PRICE_AMOUNT, GetHandler<TransactionPropertyAmountHandler>()));
            }

            return properties;
        }

        /// <summary>
        /// Uses the group's property whose name ends in the suffix, compared case-sensitively.
        /// First throws when nothing matches, so each group needs all five suffixed properties. A
        /// name ending in _Cost_Per_Unit does not end in _Cost, so the two cost lookups do not
        /// collide.
        /// </summary>
        private static PropertyGroupName GetFromProperties(IEnumerable<PropertyInfo> groupProperties, TransactionGroupType groupType, string suffix, TransactionPropertyType propertyType, ITransactionPropertyHandler handler)
        {
            return new PropertyGroupName
            {
                Group = groupType,
                PropertyType = propertyType,
                Handler = handler,
                Property = groupProperties.First(p => p.Name.EndsWith(suffix, StringComparison.Ordinal)),
            };
        }

        /// <summary>
        /// Materialized as a List once during type initialization, so enumerating it repeatedly
        /// does not repeat the reflection scan.
        /// </summary>
        internal static readonly IEnumerable<PropertyGroupName> LUMP_SUM_PROPERTY_LIST = GenerateLumpSumProperties();
        #endregion
    }
}
