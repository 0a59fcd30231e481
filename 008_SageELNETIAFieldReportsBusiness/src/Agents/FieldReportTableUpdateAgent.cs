/*
 * An entity rules agent whose activation hook and per-row helper both have empty bodies, so
 * activating it attaches no handlers and changes no data.
 */
using System.Data;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.ELNETIA.FieldReportsBusiness.Services;
using Sage.Data.AOF;
using Sage.FieldReports.Entities;
using Sage.ELNETIA.FieldReportsBusiness.Properties;

namespace Sage.ELNETIA.FieldReportsBusiness.Agents
{
    public class FieldReportTableUpdateAgent : EntityRulesAgent
    {


        protected override void OnActivate()
        {
        }

        private void _CheckForEmptyFRID( DataRow row)
        {

        }
    }
}
