/*
 * Holds the contents, names, media type, thumbnail and metadata of one attachment being uploaded.
 */
namespace VelreLor.AccountingServices.Common
{
    using System.Collections.Generic;
    using Sage.SQL.Common;

    public class AttachmentUpload
    {
        public byte[] Contents { get; set; }

        public string FileName { get; set; }

        public string LocalFileName{ get; set; }

        public string MediaType { get; set; }

        public IList<MetaData> Metadata
        {
            // Reading never returns null: the list is created on first get, and again after null
            // is assigned through the setter.
            get
            {
                return this._metadata ?? (this._metadata = new List<MetaData>());
            }
            set 
            {
                this._metadata = value;
            }
        }

        public byte[] Thumbnail { get; set; }

        private IList<MetaData> _metadata; 
    }
}
