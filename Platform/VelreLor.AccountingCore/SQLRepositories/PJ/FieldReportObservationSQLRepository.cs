using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AccountingSQLRepositories
{
    /// <summary>
    /// The replica views of one kind of field report observation: a view row carries the members of the
    /// observation's record of the same names, and the views "with contact" the id and name of the
    /// observation's Address Book contact.
    /// </summary>
    /// <typeparam name="TEntity">The observation's record.</typeparam>
    /// <typeparam name="TKey">Its key.</typeparam>
    public abstract class FieldReportObservationSQLRepository<TEntity, TKey>
        where TEntity : EntityBase<TKey>, new()
        where TKey : class, new()
    {
        private readonly FieldReportRecordRepository<TEntity, TKey> _records;
        private readonly ABContactRepository _abContacts;

        /// <summary>Reads the observations of the records' table in the host's data folder.</summary>
        protected FieldReportObservationSQLRepository(FieldReportRecordRepository<TEntity, TKey> records, IVirtualDataFolder dataFolder)
        {
            _records = records;
            _abContacts = new ABContactRepository(dataFolder);
            Contacts = new PJDocumentContactRepository(dataFolder);
        }

        /// <summary>The contacts of the observations.</summary>
        protected PJDocumentContactRepository Contacts { get; }

        /// <summary>A page of a field report's observations as view rows (completed by <paramref name="complete"/>), sorted by the request's view column (in index order when it names none).</summary>
        protected List<TView> List<TView>(PJFRObservationListDTO request, Func<TEntity, PJDocumentContact> contactOf, Action<TView> complete = null)
            where TView : new()
        {
            List<TView> views = _records.GetListByFieldReport(request.FRID).Select(r => ToView<TView>(r, contactOf == null ? null : contactOf(r))).ToList();
            views.ForEach(v => complete?.Invoke(v));
            return ReplicaPage.Of(views, request.SortField, request.SortDirection, request.Skip, request.Take);
        }

        /// <summary>A view row of a record: each member of the view takes the record's member of its name.</summary>
        protected TView ToView<TView>(object record, PJDocumentContact contact)
            where TView : new()
        {
            var view = new TView();
            foreach (PropertyInfo property in typeof(TView).GetProperties().Where(p => p.CanWrite && p.DeclaringType == typeof(TView)))
            {
                PropertyInfo source = record.GetType().GetProperty(property.Name);
                if (source != null)
                {
                    property.SetValue(view, ColumnMap.ConvertValue(source.GetValue(record, null), property.PropertyType), null);
                }
            }

            if (contact != null)
            {
                Set(view, "Contact_ID", contact.Contact_ID);
                Set(view, "Contact_Name", _abContacts.Get(contact.Contact_ID)?.Contact_name);
            }

            return view;
        }

        /// <summary>Sets a view member when the view has it.</summary>
        protected static void Set(object view, string member, object value)
        {
            PropertyInfo property = view.GetType().GetProperty(member);
            if (property != null)
            {
                property.SetValue(view, ColumnMap.ConvertValue(value, property.PropertyType), null);
            }
        }
    }
}
