using System;
using System.Collections.Generic;
using Sage.Data.ELNETIA;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;

namespace VelreLor.AccountingCore.Repositories
{
    /// <summary>
    /// The members of Address Book groups, table ABM_MASTER_GROUP_MEMBER.
    /// </summary>
    public class ABGroupMemberRepository : PervasiveRepository<ABGroupMember, ABGroupMemberKey>, IABGroupMemberRepository
    {
        /// <summary>The columns of the table that hold the entity.</summary>
        public static readonly ColumnMap ColumnMap = new ColumnMap(typeof(ABGroupMember), "ABM_MASTER_GROUP_MEMBER")
            .Key("GMGCTID", "Group_Contact_ID")
            .Key("GMCTID", "Contact_ID")
            .Column("GMCTNAM", "Contact_Name")
            .Column("GMTYPE", "Type");

        /// <summary>Opens the table in the host's data folder.</summary>
        public ABGroupMemberRepository(IVirtualDataFolder dataFolder)
            : base(dataFolder, ColumnMap)
        {
        }

        /// <summary>The members of the key's group (every group when it names none).</summary>
        public IEnumerable<ABGroupMember> GetList(ABGroupMemberKey key)
        {
            return Where(m => string.IsNullOrEmpty(key.Group_Contact_ID) || PervasiveTable.SameValue(m.Group_Contact_ID, key.Group_Contact_ID));
        }

        /// <summary>Gives a new member its blank texts.</summary>
        public void InitializeDefaults(ABGroupMember member)
        {
            Defaults.Initialize(member);
        }

        /// <summary>The group memberships of a contact.</summary>
        public IEnumerable<ABGroupMember> GetByContactID(Guid contactId)
        {
            return Where(m => PervasiveTable.SameValue(m.Contact_ID, contactId.ToString()));
        }
    }
}
