using System;
using System.Globalization;
using VelreLor.AccountingCore.DTO.Enum;

namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// How a standard category accumulates cost, as stored (a number). Reads as a number or as a
    /// <see cref="JCMAccumulateAs"/> value.
    /// </summary>
    public struct AccumulateAsCode : IEquatable<AccumulateAsCode>
    {
        private readonly int _value;

        /// <summary>Creates the code for the stored number.</summary>
        public AccumulateAsCode(int value)
        {
            _value = value;
        }

        /// <summary>Makes the code from its stored number.</summary>
        public static implicit operator AccumulateAsCode(int value)
        {
            return new AccumulateAsCode(value);
        }

        /// <summary>Returns the stored number.</summary>
        public static implicit operator int(AccumulateAsCode code)
        {
            return code._value;
        }

        /// <summary>Returns the code as an accumulate-as value.</summary>
        public static implicit operator JCMAccumulateAs(AccumulateAsCode code)
        {
            return (JCMAccumulateAs)code._value;
        }

        /// <summary>Tells whether two codes are the same number.</summary>
        public bool Equals(AccumulateAsCode other)
        {
            return _value == other._value;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return obj is AccumulateAsCode other && Equals(other);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return _value;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return _value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
