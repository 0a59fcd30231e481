using System;
using System.Collections.Generic;
using System.Data;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The key factory: the last index given under each name ("PJ Document", "PJ Job", a table's name), kept in
    /// PJM_MASTER_KEY_FACTORY.
    /// </summary>
    public class PJKeyFactoryRepository : IPJKeyFactoryRepository
    {
        private readonly PervasiveTable _table;

        /// <summary>Opens the key factory of the host's data folder.</summary>
        public PJKeyFactoryRepository(IVirtualDataFolder dataFolder)
        {
            _table = new PervasiveTable(dataFolder.Folder, "PJM_MASTER_KEY_FACTORY", "KFNAME");
        }

        /// <summary>Adds one to the last index of the name (a new name starts at 1) and gives it.</summary>
        public PJKeyFactory IncrementIndex(PJKeyFactoryKey key)
        {
            lock (_table)
            {
                DataRow row = _table.Find(key.Name);
                double last = row == null || row["KFID"] is DBNull ? 0 : Convert.ToDouble(row["KFID"]);
                var values = new Dictionary<string, object> { { "KFNAME", key.Name }, { "KFID", last + 1 }, { "KFDSTMP", DateTime.Today }, { "KFTSTMP", DateTime.Now } };
                if (row == null)
                {
                    _table.Insert(values);
                }
                else
                {
                    _table.Update(values);
                }

                return new PJKeyFactory { PrimaryKey = key, LastIndex = last + 1 };
            }
        }
    }
}
