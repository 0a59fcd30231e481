using System.Data;
using System.Xml;

namespace Sage.Data.AOF
{
    /// <summary>
    /// Describes a move of records between two data folders for the host's mover: the rows to move, the map of
    /// tables the move copies and the connections it reads from and writes to.
    /// </summary>
    public interface IMoveData
    {
        /// <summary>The rows of the root table chosen for the move.</summary>
        DataTable PrimaryTable { get; }

        /// <summary>The map of tables: <c>//MoveData/Database/Tables/Table[@ID]/RelatedTables/RelatedTable[@ID]</c>.</summary>
        XmlDocument DatabaseInformation { get; }

        /// <summary>The id of the root table of the map.</summary>
        string TableID { get; }

        /// <summary>The data folder the rows are moved from.</summary>
        IConnectionInfo Source { get; }

        /// <summary>The data folder the rows are moved to.</summary>
        IConnectionInfo Destination { get; }

        /// <summary>Whether a root row the destination already holds is left out and the move goes on (else the move stops).</summary>
        bool RejectDuplicateAndContinue { get; }
    }
}
