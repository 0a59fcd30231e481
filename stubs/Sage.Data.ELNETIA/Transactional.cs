// Stand-in for the Pervasive engine client's transactional layer: its error codes, its marshal exception and
// the field definitions and combo items of its data dictionary.
using System;

namespace Sage.Data.ELNETIA.Transactional
{
    /// <summary>Error codes the engine gives with a <see cref="TSMarshalDataException"/>.</summary>
    public enum tsErrorCodes
    {
        /// <summary>No error.</summary>
        None = 0,
        /// <summary>A write met a record another session changed.</summary>
        Conflict,
        /// <summary>The record changed since it was read.</summary>
        DATA_RECORD_CHANGED,
        /// <summary>The data changed since it was read.</summary>
        DataChanged,
        /// <summary>The record's time stamp differs from the one read.</summary>
        ELNETIA_INTL_TIMESTAMP,
        /// <summary>The record or table is locked by another session.</summary>
        IN_USE,
        /// <summary>An optimistic-concurrency miss.</summary>
        TSE_CONCURRENCY,
    }

    /// <summary>Thrown by the engine when it cannot carry out a read or write (a held lock, a changed record).</summary>
    public class TSMarshalDataException : Exception
    {
        private readonly tsErrorCodes _errorCode;
        private readonly string _context;

        /// <summary>Creates the exception with its code, the table or record it concerns, and a message.</summary>
        public TSMarshalDataException(tsErrorCodes errorCode, string context, string message)
            : base(message)
        {
            _errorCode = errorCode;
            _context = context;
        }

        /// <summary>The error code.</summary>
        public tsErrorCodes GetErrorCode()
        {
            return _errorCode;
        }

        /// <summary>The table or record the error concerns.</summary>
        public string GetContext()
        {
            return _context;
        }
    }

    /// <summary>A field's definition in the data dictionary.</summary>
    public class FieldDef
    {
        /// <summary>The default display width.</summary>
        public int DefaultWidth { get; set; }

        /// <summary>The field length (0 when the default width applies).</summary>
        public int FieldLength { get; set; }

        /// <summary>Whether a number shows thousands separators.</summary>
        public bool NumericCommas { get; set; }

        /// <summary>The number of decimal places.</summary>
        public int NumericDecimalPlaces { get; set; }

        /// <summary>Whether a number may be negative.</summary>
        public bool NumericSigned { get; set; }

        /// <summary>Whether the field is totalled.</summary>
        public bool NumericTotal { get; set; }

        /// <summary>Whether the field is required (null when not set).</summary>
        public bool? Required { get; set; }
    }

    /// <summary>One item of a field's list of allowed text values.</summary>
    public class ItemAlpha
    {
    }
}
