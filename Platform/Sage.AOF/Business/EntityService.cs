using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Sage.AOF;
using Sage.Data.ELNETIA;
using Sage.Data.ELNETIA.Provider;

namespace Sage.Business.AOF
{
    /// <summary>
    /// Reads and writes the entities of a company: each operation runs the stored procedure its entity
    /// definition names, and the result table is named after the entity.
    /// </summary>
    public interface IEntityService
    {
        /// <summary>Runs an operation without parameters.</summary>
        DataSet GetEntity(string entity, string operation);

        /// <summary>Runs an operation without parameters; read-only results get no rules agents.</summary>
        DataSet GetEntity(string entity, string operation, bool readOnly);

        /// <summary>Runs an operation with parameters ("@NAME" keys).</summary>
        DataSet GetEntity(string entity, string operation, Hashtable parameters);

        /// <summary>Runs an operation with parameters; read-only results get no rules agents.</summary>
        DataSet GetEntity(string entity, string operation, Hashtable parameters, bool readOnly);

        /// <summary>Runs an operation with parameters; read-only results get no rules agents; sets the DataSet's constraint checks.</summary>
        DataSet GetEntity(string entity, string operation, Hashtable parameters, bool readOnly, bool enforceConstraints);

        /// <summary>Runs an operation with parameters for a working set (the rules agents' working set, and a source of parameters).</summary>
        DataSet GetEntity(string entity, string operation, Hashtable parameters, WorkingSet workingSet);

        /// <summary>As <see cref="GetEntity(string, string, Hashtable, WorkingSet)"/>; read-only results get no rules agents.</summary>
        DataSet GetEntity(string entity, string operation, Hashtable parameters, WorkingSet workingSet, bool readOnly);

        /// <summary>As <see cref="GetEntity(string, string, Hashtable, WorkingSet, bool)"/>, setting the DataSet's constraint checks.</summary>
        DataSet GetEntity(string entity, string operation, Hashtable parameters, WorkingSet workingSet, bool readOnly, bool enforceConstraints);

        /// <summary>Runs an operation and gives the first column of its first row (null when there is no row).</summary>
        object GetScalarInfo(string entity, string operation, Hashtable parameters);

        /// <summary>Fills each table of a (typed) DataSet, named after its entity, with the rows of the operation mapped to it, then hangs the rules agents.</summary>
        void FillTypedEntitySet(DataSet dataSet, Dictionary<string, string> operations, Hashtable parameters, WorkingSet workingSet);

        /// <summary>Writes the changed rows of every entity table of the DataSet.</summary>
        void UpdateEntity(DataSet dataSet);

        /// <summary>Starts a transaction on the company's data: writes are kept until it is committed.</summary>
        void BeginTransaction(IsolationLevel isolationLevel);

        /// <summary>Commits the transaction.</summary>
        void CommitTransaction();

        /// <summary>Drops the transaction's writes.</summary>
        void RollbackTransaction();
    }

    /// <summary>
    /// A service that can be in a transaction.
    /// </summary>
    public interface ITransaction
    {
        /// <summary>Whether a transaction is open.</summary>
        bool IsInTransaction { get; }

        /// <summary>Drops the transaction's writes.</summary>
        void RollbackTransaction();
    }

    /// <summary>
    /// Thrown when UpdateEntity cannot write a row; the inner exception tells why.
    /// </summary>
    public class DataUpdateException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public DataUpdateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown (inside a <see cref="DataUpdateException"/>) when a row changed in the store since it was read.
    /// </summary>
    public class DataConflictException : Exception
    {
        /// <summary>Creates the exception.</summary>
        public DataConflictException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Creates the entity service of a session.
    /// </summary>
    public static class EntityServiceFactory
    {
        /// <summary>
        /// The entity service on the session's company data folder.
        /// </summary>
        public static IEntityService Create(ELNETIASession session)
        {
            return new SageEntityService(session.CompanyDataFolder);
        }
    }

    /// <summary>
    /// The entity service over the company folder's store, running the stored procedures through the engine's bridge.
    /// </summary>
    public class SageEntityService : IEntityService, ITransaction
    {
        private readonly DataBridge _bridge;
        private bool _inTransaction;

        /// <summary>
        /// Creates the service on a company data folder.
        /// </summary>
        public SageEntityService(string companyDataFolder)
        {
            _bridge = new DataBridge(companyDataFolder, this);
        }

        /// <inheritdoc/>
        public bool IsInTransaction
        {
            get { return _inTransaction; }
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation)
        {
            return GetEntity(entity, operation, new Hashtable(), new WorkingSet(), false, true);
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation, bool readOnly)
        {
            return GetEntity(entity, operation, new Hashtable(), new WorkingSet(), readOnly, true);
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation, Hashtable parameters)
        {
            return GetEntity(entity, operation, parameters, new WorkingSet(), false, true);
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation, Hashtable parameters, bool readOnly)
        {
            return GetEntity(entity, operation, parameters, new WorkingSet(), readOnly, true);
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation, Hashtable parameters, bool readOnly, bool enforceConstraints)
        {
            return GetEntity(entity, operation, parameters, new WorkingSet(), readOnly, enforceConstraints);
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation, Hashtable parameters, WorkingSet workingSet)
        {
            return GetEntity(entity, operation, parameters, workingSet, false, true);
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation, Hashtable parameters, WorkingSet workingSet, bool readOnly)
        {
            return GetEntity(entity, operation, parameters, workingSet, readOnly, true);
        }

        /// <inheritdoc/>
        public DataSet GetEntity(string entity, string operation, Hashtable parameters, WorkingSet workingSet, bool readOnly, bool enforceConstraints)
        {
            EntityDefinition definition = EntityDefinitions.Current[entity];
            DataTable table = Run(definition, operation, parameters, workingSet);
            DataSet result = new DataSet();
            result.Tables.Add(table);
            result.EnforceConstraints = enforceConstraints;
            if (!readOnly)
            {
                HangRulesAgents(definition, table, workingSet, false);
            }

            return result;
        }

        /// <inheritdoc/>
        public object GetScalarInfo(string entity, string operation, Hashtable parameters)
        {
            DataTable table = Run(EntityDefinitions.Current[entity], operation, parameters, null);
            return table.Rows.Count == 0 || table.Columns.Count == 0 ? null : table.Rows[0][0];
        }

        /// <inheritdoc/>
        public void FillTypedEntitySet(DataSet dataSet, Dictionary<string, string> operations, Hashtable parameters, WorkingSet workingSet)
        {
            bool enforceConstraints = dataSet.EnforceConstraints;
            dataSet.EnforceConstraints = false;
            foreach (KeyValuePair<string, string> map in operations)
            {
                DataTable rows = Run(EntityDefinitions.Current[map.Key], map.Value, parameters, workingSet);
                dataSet.Tables[map.Key].BeginLoadData();
                dataSet.Merge(rows, false, MissingSchemaAction.Ignore);
                dataSet.Tables[map.Key].EndLoadData();
            }

            dataSet.EnforceConstraints = enforceConstraints;
            foreach (KeyValuePair<string, string> map in operations)
            {
                HangRulesAgents(EntityDefinitions.Current[map.Key], dataSet.Tables[map.Key], workingSet, false);
            }
        }

        /// <summary>
        /// Runs the rules agents defined for the update of each changed table (Event="Update"), then
        /// writes the changed rows of each table of the DataSet whose entity has write procedures, in table order,
        /// inside the open transaction or one of its own. Throws <see cref="DataUpdateException"/> (around a
        /// <see cref="DataConflictException"/> when a row changed in the store since it was read).
        /// </summary>
        public void UpdateEntity(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                if (table.GetChanges() != null && EntityDefinitions.Current.Contains(table.TableName))
                {
                    HangRulesAgents(EntityDefinitions.Current[table.TableName], table, new WorkingSet(), true);
                }
            }

            bool own = !_inTransaction;
            if (own)
            {
                _bridge.Store.BeginTransaction();
            }

            bool written = false;
            try
            {
                foreach (DataTable table in dataSet.Tables)
                {
                    if (table.GetChanges() == null || !EntityDefinitions.Current.Contains(table.TableName))
                    {
                        continue;
                    }

                    string write = EntityDefinitions.Current[table.TableName].Write;
                    if (write == null)
                    {
                        throw new InvalidOperationException("Entity " + table.TableName + " cannot be written.");
                    }

                    ProcedureCall.Parse(write).Update(_bridge, table, name => null);
                }

                written = true;
            }
            catch (DBConcurrencyException ex)
            {
                throw new DataUpdateException("The data could not be saved.", new DataConflictException(ex.Message, ex));
            }
            catch (Exception ex) when (!(ex is DataUpdateException))
            {
                throw new DataUpdateException("The data could not be saved: " + ex.Message, ex);
            }
            finally
            {
                if (own)
                {
                    _bridge.Store.EndTransaction(written);
                }
            }
        }

        /// <inheritdoc/>
        public void BeginTransaction(IsolationLevel isolationLevel)
        {
            if (_inTransaction)
            {
                throw new InvalidOperationException("A transaction is already open.");
            }

            _bridge.Store.BeginTransaction();
            _inTransaction = true;
        }

        /// <inheritdoc/>
        public void CommitTransaction()
        {
            EndTransaction(true);
        }

        /// <inheritdoc/>
        public void RollbackTransaction()
        {
            EndTransaction(false);
        }

        private void EndTransaction(bool commit)
        {
            if (!_inTransaction)
            {
                throw new InvalidOperationException("No transaction is open.");
            }

            _inTransaction = false;
            _bridge.Store.EndTransaction(commit);
        }

        private DataTable Run(EntityDefinition definition, string operation, Hashtable parameters, WorkingSet workingSet)
        {
            Hashtable values = new Hashtable(StringComparer.OrdinalIgnoreCase);
            if (parameters != null)
            {
                foreach (DictionaryEntry parameter in parameters)
                {
                    values[parameter.Key] = parameter.Value;
                }
            }

            int recordsAffected;
            DataSet result = ProcedureCall.Parse(definition.GetOperation(operation)).Invoke(_bridge, name =>
            {
                if (values.ContainsKey(name))
                {
                    return values[name];
                }

                return workingSet != null && workingSet.Contains(name) ? workingSet.GetValue(name) : null;
            }, null, out recordsAffected);

            DataTable table = result.Tables[0];
            result.Tables.Remove(table);
            table.TableName = definition.Name;
            table.AcceptChanges();
            return table;
        }

        // The agents of an entity's table: those hung when it is filled, or (onUpdate) those run before it is written.
        private static void HangRulesAgents(EntityDefinition definition, DataTable table, WorkingSet workingSet, bool onUpdate)
        {
            for (int i = 0; i < definition.RulesAgents.Count; i++)
            {
                KeyValuePair<string, Dictionary<string, string>> agentDefinition = definition.RulesAgents[i];
                string entitySet = definition.RulesAgentEntitySets[i];
                if ((entitySet.Length > 0 && (table.DataSet == null || table.DataSet.DataSetName != entitySet)) || onUpdate != (definition.RulesAgentEvents[i] == "Update"))
                {
                    continue;
                }

                Type type = Type.GetType(agentDefinition.Key, true);
                IEntityRulesAgent agent = (IEntityRulesAgent)Activator.CreateInstance(type, true);
                EntityRulesAgent withProperties = agent as EntityRulesAgent;
                if (withProperties != null)
                {
                    withProperties.SetDefinitionParameters(agentDefinition.Value);
                }

                agent.Activate(workingSet, table);
            }
        }
    }
}
