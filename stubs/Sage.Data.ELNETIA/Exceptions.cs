// Stand-in for the Pervasive engine client's data-conflict exception and its transaction.
using System;

namespace Sage.Data.ELNETIA
{
    /// <summary>Thrown when a write meets a record another user changed since it was read.</summary>
    public class DataConflictWithObjectException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public DataConflictWithObjectException(string message) : base(message)
        {
        }
    }

    /// <summary>A transaction on a company folder: writes made inside it are kept only on Commit.</summary>
    public interface IPervasiveTransaction : IDisposable
    {
        /// <summary>Keeps the writes made inside the transaction.</summary>
        void Commit();
    }
}
