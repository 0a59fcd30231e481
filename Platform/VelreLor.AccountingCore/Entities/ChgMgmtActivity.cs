using System;
using System.Collections.Generic;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Enums.PJ;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The Chg Mgmt Activity record, with the fields the services use.
    /// </summary>
    public class ChgMgmtActivity
    {
        /// <summary>Gets or sets the activity type.</summary>
        public ActivityTypeEnum ActivityType { get; set; }

        /// <summary>Gets or sets the amount.</summary>
        public double Amount { get; set; }

        /// <summary>Gets or sets the category.</summary>
        public string Category { get; set; }

        /// <summary>Gets or sets the change mgmt ref1.</summary>
        public string ChangeMgmtRef1 { get; set; }

        /// <summary>Gets or sets the change mgmt ref2.</summary>
        public string ChangeMgmtRef2 { get; set; }

        /// <summary>Gets or sets the change mgmt url.</summary>
        public string ChangeMgmtURL { get; set; }

        /// <summary>Gets or sets the contract.</summary>
        public string Contract { get; set; }

        /// <summary>Gets or sets the contract item.</summary>
        public string ContractItem { get; set; }

        /// <summary>Gets or sets the contract price type.</summary>
        public ContractPriceTypeEnum ContractPriceType { get; set; }

        /// <summary>Gets or sets the cost code.</summary>
        public string CostCode { get; set; }

        /// <summary>Gets or sets the description.</summary>
        public string Description { get; set; }

        /// <summary>Gets or sets the extra.</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the job.</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the transaction date.</summary>
        public DateTime? TransactionDate { get; set; }

        /// <summary>Gets or sets the unit cost.</summary>
        public double UnitCost { get; set; }

        /// <summary>Gets or sets the units.</summary>
        public double Units { get; set; }

        /// <summary>Gets or sets the warnings and information.</summary>
        public MessageContainer WarningsAndInformation { get; set; }

        /// <summary>
        /// The activity types of a change management activity; Blank is the default (not chosen by the user).
        /// </summary>
        public enum ActivityTypeEnum
        {
            /// <summary>Blank.</summary>
            Blank,
        }

        /// <summary>
        /// The contract price type of a change management activity: a job cost amount type number, where
        /// Blank (0) is the default (not chosen by the user). Converts to and from the number and takes a
        /// <see cref="JCAmountTypes"/> value.
        /// </summary>
        public struct ContractPriceTypeEnum : IEquatable<ContractPriceTypeEnum>
        {
            private readonly short _value;

            private ContractPriceTypeEnum(short value)
            {
                _value = value;
            }

            /// <summary>The default, not chosen by the user.</summary>
            public static readonly ContractPriceTypeEnum Blank = new ContractPriceTypeEnum(0);

            /// <summary>A zero contract price type, as the entry screen shows it.</summary>
            public static readonly ContractPriceTypeEnum Zero = new ContractPriceTypeEnum(0);

            /// <summary>Makes a price type from its number.</summary>
            public static explicit operator ContractPriceTypeEnum(short value)
            {
                return new ContractPriceTypeEnum(value);
            }

            /// <summary>Returns the number of a price type.</summary>
            public static explicit operator short(ContractPriceTypeEnum value)
            {
                return value._value;
            }

            /// <summary>Makes a price type from a job cost amount type.</summary>
            public static implicit operator ContractPriceTypeEnum(JCAmountTypes value)
            {
                return new ContractPriceTypeEnum((short)value);
            }

            /// <summary>Tells whether two price types are the same number.</summary>
            public static bool operator ==(ContractPriceTypeEnum left, ContractPriceTypeEnum right)
            {
                return left._value == right._value;
            }

            /// <summary>Tells whether two price types differ.</summary>
            public static bool operator !=(ContractPriceTypeEnum left, ContractPriceTypeEnum right)
            {
                return left._value != right._value;
            }

            /// <summary>Tells whether two price types are the same number.</summary>
            public bool Equals(ContractPriceTypeEnum other)
            {
                return _value == other._value;
            }

            /// <inheritdoc/>
            public override bool Equals(object obj)
            {
                return obj is ContractPriceTypeEnum other && Equals(other);
            }

            /// <inheritdoc/>
            public override int GetHashCode()
            {
                return _value;
            }

            /// <inheritdoc/>
            public override string ToString()
            {
                return _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
    }
}
