// Stand-in for the P/J job COM server's interfaces (pjJobServer type library): the job, its record lock and
// its finalization.
using System;

namespace Interop.pjJobServer
{
    /// <summary>A P/J job: finds, loads, creates and saves one job record and adds contacts to its contact list.</summary>
    public interface IpjJob
    {
        /// <summary>The job's index (JID); 0 for a new job not yet saved.</summary>
        double PJIndex { get; }

        /// <summary>The job number, unformatted (JNUM).</summary>
        string Number { get; set; }

        /// <summary>The description (JDESC).</summary>
        string Description { get; set; }

        /// <summary>The status (JSTATUS).</summary>
        short Status { get; set; }

        /// <summary>The security id (JSECID).</summary>
        string SecurityID { get; set; }

        /// <summary>The job type (JTYPE).</summary>
        string Type { get; set; }

        /// <summary>The size (JSIZE).</summary>
        int Size { get; set; }

        /// <summary>The unit description (JUDESC).</summary>
        string UnitDescription { get; set; }

        /// <summary>The estimated start date (JESTSDT); the zero date when none.</summary>
        DateTime EstimatedStartDate { get; set; }

        /// <summary>The estimated completion date (JESTCDT); the zero date when none.</summary>
        DateTime EstimatedCompletionDate { get; set; }

        /// <summary>The revised start date (JREVSDT); the zero date when none.</summary>
        DateTime RevisedStartDate { get; set; }

        /// <summary>The revised completion date (JREVCDT); the zero date when none.</summary>
        DateTime RevisedCompletionDate { get; set; }

        /// <summary>The actual start date (JACTSDT); the zero date when none.</summary>
        DateTime ActualStartDate { get; set; }

        /// <summary>The actual completion date (JACTCDT); the zero date when none.</summary>
        DateTime ActualCompletionDate { get; set; }

        /// <summary>The first address line (JADDR1).</summary>
        string Address1 { get; set; }

        /// <summary>The second address line (JADDR2).</summary>
        string Address2 { get; set; }

        /// <summary>The city (JCITY).</summary>
        string City { get; set; }

        /// <summary>The state (JSTATE).</summary>
        string State { get; set; }

        /// <summary>The postal code (JZIP).</summary>
        string PostalCode { get; set; }

        /// <summary>The site phone (JSPHN).</summary>
        string Phone { get; set; }

        /// <summary>The fax (JFPHN).</summary>
        string Fax { get; set; }

        /// <summary>The other phone (JPHN).</summary>
        string MiscPhone { get; set; }

        /// <summary>The scope (JSCOPE).</summary>
        string Scope { get; set; }

        /// <summary>Whether the job is also a Job Cost job (JDUAL).</summary>
        bool DualJob { get; set; }

        /// <summary>Whether the job uses P/J change management (JCOMETH).</summary>
        bool UsePJChangeManagement { get; set; }

        /// <summary>Whether a job with the unformatted number exists.</summary>
        bool JobExists(string number);

        /// <summary>Loads the job with the unformatted number.</summary>
        void Load(string number);

        /// <summary>Starts a new job with empty fields.</summary>
        void New();

        /// <summary>Saves the job: a new job is added, a loaded one written back.</summary>
        void Save();

        /// <summary>Asks the server to show no windows or messages of its own.</summary>
        void DoNotDisplayUI();

        /// <summary>Adds the contacts (address book contact ids) to the loaded job's contact list.</summary>
        void AddContactsToJCL(Interop.tsComUtils.StringCollection contactIds);
    }

    /// <summary>The record lock of a business object.</summary>
    public interface ILockable
    {
        /// <summary>Locks the loaded record for this object.</summary>
        void Lock();

        /// <summary>Releases this object's record lock.</summary>
        void Unlock();
    }

    /// <summary>The release of a business object's resources before it is let go.</summary>
    public interface IDoFinalize
    {
        /// <summary>Releases the object's locks and data.</summary>
        void DoFinalize();
    }
}
