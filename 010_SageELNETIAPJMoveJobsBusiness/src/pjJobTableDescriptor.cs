/*
 * On activation, reads the working set's DataRow and stores a Description built from a fixed tag,
 * JNUM and JDESC.
 */
using System.Data;
using Sage.AOF;

namespace Sage.ELNETIA.PJMoveJobsBusiness {
	internal class pjJobTableDescriptor : Agent {
		protected override void OnActivate() {
			var row = (DataRow)((WorkingSetV1)base.workingSet).GetValue("DataRow");
			// A DBNull column formats as empty text, leaving two adjacent spaces.
			var Description = string.Format("{0} {1} {2}", "[16I]", row["JNUM"], row["JDESC"]);
			((WorkingSetV1)base.workingSet).SetValue("Description", Description);
		}
	}
}
