// Stand-in for SQL Server's attachment store rows (Sage.SQL.Common.Attachment, MetaData): a file
// kept in the GLOBAL database with its metadata entries.
using System.Collections.Generic;

namespace Sage.SQL.Common
{
    /// <summary>
    /// A stored file with its metadata.
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// Creates an attachment named <paramref name="name"/> for the file <paramref name="localFileName"/>.
        /// </summary>
        public Attachment(string name, string localFileName, string createdBy, string modifiedBy)
        {
            Name = name;
            LocalFileName = localFileName;
            CreatedBy = createdBy;
            ModifiedBy = modifiedBy;
        }

        /// <summary>
        /// The file name shown to users.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The file the attachment was uploaded from.
        /// </summary>
        public string LocalFileName { get; set; }

        /// <summary>
        /// The file contents.
        /// </summary>
        public byte[] Contents { get; set; }

        /// <summary>
        /// The user who last read the attachment.
        /// </summary>
        public string AccessedBy { get; set; }

        /// <summary>
        /// The user who created the attachment.
        /// </summary>
        public string CreatedBy { get; set; }

        /// <summary>
        /// The user who last changed the attachment.
        /// </summary>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// The user the attachment belongs to.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// The metadata entries.
        /// </summary>
        public ICollection<MetaData> MetaData { get; set; } = new List<MetaData>();
    }

    /// <summary>
    /// A named metadata entry of an attachment, holding text, a number or bytes.
    /// </summary>
    public class MetaData
    {
        /// <summary>
        /// The entry name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The text value.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The number value.
        /// </summary>
        public int? Integer { get; set; }

        /// <summary>
        /// The binary value.
        /// </summary>
        public byte[] Binary { get; set; }
    }
}
