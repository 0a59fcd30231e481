using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Sage.Data.ELNETIA;
using Unity;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The tables of the GLOBAL database (the "GLOBAL" connection's folder; tables GLB_COMMON_* in common.glb)
    /// and the logged-on user the rows of a user belong to.
    /// </summary>
    public class GlobalDatabase
    {
        private readonly string _folder;

        /// <summary>Opens the GLOBAL database of the container's host.</summary>
        public GlobalDatabase(IUnityContainer container)
        {
            _folder = container.Resolve<ISQLConnection>("GLOBAL").Database;
            Directory.CreateDirectory(_folder);
        }

        /// <summary>The logged-on user.</summary>
        public string User => ELNETIASessionFactory.GetELNETIASession().UserName;

        /// <summary>A table of the database keyed by the given columns.</summary>
        public PervasiveTable Table(string name, params string[] keyColumns)
        {
            return new PervasiveTable(_folder, "GLB_COMMON_" + name, keyColumns);
        }

        /// <summary>The rows of a table whose column holds the value.</summary>
        public static IEnumerable<DataRow> Where(PervasiveTable table, string column, object value)
        {
            return table.Rows().Where(r => PervasiveTable.SameValue(r[column], Convert.ToString(value)));
        }

        /// <summary>A new row version stamp.</summary>
        public static byte[] NewRowVersion()
        {
            return BitConverter.GetBytes(DateTime.UtcNow.Ticks);
        }

        /// <summary>Up to <paramref name="take"/> (all when 0) items after the first <paramref name="skip"/>.</summary>
        public static List<T> Page<T>(IEnumerable<T> items, int skip, int take)
        {
            items = items.Skip(Math.Max(0, skip));
            return (take > 0 ? items.Take(take) : items).ToList();
        }
    }
}
