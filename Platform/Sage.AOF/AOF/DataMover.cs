using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;
using Sage.Business.ELNETIA;
using Sage.Data.AOF;

namespace Sage.AOF
{
    /// <summary>
    /// The host's mover: moves the rows of an <see cref="IMoveData"/> with the rows of their related tables from the
    /// source data folder to the destination. Its table map (<see cref="IMoveData.DatabaseInformation"/>) gives for
    /// each table the data file, the command that reads the rows of one parent row (<c>Parameter</c>: the parent
    /// column its value comes from), the command that writes them (<c>Insert</c>: its _INSERT procedure or a plain
    /// select), the command that deletes them from the source (<c>Delete</c>; none: each row through the _DELETE
    /// procedure of <c>Insert</c>), and the agents run on each row: <c>Validator</c> (sets "Valid" and
    /// "ErrorMessage"), <c>Descriptor</c> (sets "Description") and <c>Agent</c> (transforms the row). The agents
    /// find the row under "DataRow" in the working set. A root row is removed from the source only once it and all
    /// its related rows are in the destination.
    /// </summary>
    public class DataMover
    {
        private readonly IMoveData _moveData;
        private readonly WorkingSet _workingSet;
        private Dictionary<string, XmlElement> _tables;
        private string _provider;

        /// <summary>
        /// Creates the mover for the move data; the agents run on the working set.
        /// </summary>
        public DataMover(IMoveData moveData, WorkingSet workingSet)
        {
            _moveData = moveData;
            _workingSet = workingSet;
        }

        /// <summary>The descriptions of the root rows moved.</summary>
        public List<string> Moved { get; } = new List<string>();

        /// <summary>The root rows left out, each with the reason.</summary>
        public List<string> Rejected { get; } = new List<string>();

        /// <summary>
        /// Moves the rows of <see cref="IMoveData.PrimaryTable"/>; gives the number moved.
        /// </summary>
        public int Move()
        {
            XmlDocument map = _moveData.DatabaseInformation;
            _provider = ((XmlElement)map.SelectSingleNode("//MoveData/Database")).GetAttribute("Provider");
            _tables = map.SelectNodes("//MoveData/Database/Tables/Table").Cast<XmlElement>().ToDictionary(t => t.GetAttribute("ID"));
            XmlElement root = _tables[_moveData.TableID];
            DataAccessor source = new DataAccessor(_moveData.Source);
            DataAccessor destination = new DataAccessor(_moveData.Destination);
            foreach (DataRow selected in _moveData.PrimaryTable.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList())
            {
                _workingSet.SetValue("DataRow", selected);
                _workingSet.SetValue("Valid", true);
                RunAgents(root, "Validator");
                RunAgents(root, "Descriptor");
                string description = new FormattingService().ReplaceDescriptions(Convert.ToString(_workingSet.GetValue("Description")));
                if (!(bool)_workingSet.GetValue("Valid"))
                {
                    Rejected.Add(description + ": " + _workingSet.GetValue("ErrorMessage"));
                    continue;
                }

                WorkingSet parameters = Parameters(root, selected);
                if (destination.GetDataTable(_provider, root.GetAttribute("Select"), parameters).Rows.Count > 0)
                {
                    string duplicate = description + ": the destination already holds it.";
                    if (!_moveData.RejectDuplicateAndContinue)
                    {
                        throw new DuplicateNameException(duplicate);
                    }

                    Rejected.Add(duplicate);
                    continue;
                }

                List<Action> deletes = new List<Action>();
                Copy(root, source.GetDataTable(_provider, root.GetAttribute("Select"), parameters), parameters, source, destination, deletes);
                for (int i = deletes.Count - 1; i >= 0; i--)
                {
                    deletes[i]();
                }

                Moved.Add(description);
            }

            return Moved.Count;
        }

        private void Copy(XmlElement table, DataTable rows, WorkingSet parameters, DataAccessor source, DataAccessor destination, List<Action> deletes)
        {
            string insert = table.GetAttribute("Insert");
            DataTable moved = rows.Copy();
            foreach (DataRow row in moved.Rows)
            {
                row.SetAdded();
                _workingSet.SetValue("DataRow", row);
                RunAgents(table, "Agent");
            }

            destination.UpdateFromDataTable(_provider, insert, moved, new WorkingSet());
            string delete = table.GetAttribute("Delete");
            deletes.Add(() =>
            {
                if (delete.Length > 0)
                {
                    source.ExecuteNonQueryCommand(_provider, delete, parameters);
                    return;
                }

                foreach (DataRow row in rows.Rows)
                {
                    row.Delete();
                }

                source.UpdateFromDataTable(_provider, insert, rows, new WorkingSet());
            });

            foreach (XmlElement related in table.SelectNodes("RelatedTables/RelatedTable"))
            {
                XmlElement child = _tables[related.GetAttribute("ID")];
                if (PervasiveFileOpener.FindFile(_moveData.Source.Database, child.GetAttribute("File")) == null)
                {
                    continue;
                }

                foreach (DataRow parent in rows.Rows)
                {
                    WorkingSet childParameters = Parameters(child, parent);
                    Copy(child, source.GetDataTable(_provider, child.GetAttribute("Select"), childParameters), childParameters, source, destination, deletes);
                }
            }
        }

        private static WorkingSet Parameters(XmlElement table, DataRow parent)
        {
            WorkingSet parameters = new WorkingSet();
            foreach (XmlElement parameter in table.SelectNodes("Parameter"))
            {
                parameters.AddValue(parameter.GetAttribute("Name"), parent[parameter.GetAttribute("Column")]);
            }

            return parameters;
        }

        private void RunAgents(XmlElement table, string kind)
        {
            foreach (XmlElement element in table.SelectNodes(kind))
            {
                Type type = Type.GetType(element.GetAttribute("Type"), true);
                using (IAgent agent = (IAgent)Activator.CreateInstance(type, true))
                {
                    agent.Activate(_workingSet);
                }
            }
        }
    }
}
