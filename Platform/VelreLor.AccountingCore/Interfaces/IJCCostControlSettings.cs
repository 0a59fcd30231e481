namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// The job cost control settings record, as the cost control settings repository returns it.
    /// </summary>
    public interface IJCCostControlSettings
    {
        /// <summary>How categories are used (1 = categories are used).</summary>
        short Category_Usage { get; }
        /// <summary>Whether extras are tracked, and how.</summary>
        short Track_Extras { get; }
        /// <summary>How the general ledger accounts are found.</summary>
        short GL_Retrieval_Method { get; }
        /// <summary>True when labor units are tracked.</summary>
        bool Track_Labor_Units { get; }
        /// <summary>True when equipment units are tracked.</summary>
        bool Track_Equipment_Units { get; }
        /// <summary>True when material units are tracked.</summary>
        bool Track_Material_Units { get; }
        /// <summary>True when other units are tracked.</summary>
        bool Track_Other_Units { get; }
        /// <summary>True when overhead units are tracked.</summary>
        bool Track_Overhead_Units { get; }
        /// <summary>True when subcontract units are tracked.</summary>
        bool Track_Subcontract_Units { get; }
    }
}
