/*
 * Hands the working set's current DataRow to the TransformJob method of the PJJobsMoveData stored
 * under "IMoveData".
 */
using System.Data;
using Sage.AOF;

namespace Sage.ELNETIA.PJMoveJobsBusiness
{
    public class MoveJob_Transform_Job : Agent
    {
        protected override void OnActivate()
        {
            DataRow transformDataRow = (DataRow)workingSet.GetValue("DataRow");
            // If the row or the move data is missing, the step silently does nothing.
            if (transformDataRow != null)
            {
                PJJobsMoveData moveData = (PJJobsMoveData)workingSet.GetValue("IMoveData");
                if (moveData != null)
                    moveData.TransformJob(transformDataRow);
            }

        }
    }
}
