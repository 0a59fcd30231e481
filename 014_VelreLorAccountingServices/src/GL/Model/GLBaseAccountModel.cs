/*
 * Holds the editable fields of a general-ledger base account setup record. Every value is kept
 * through the base class's GetPropertyValue and SetPropertyValue pair rather than in fields of
 * this class. PrimaryKey and Id share one stored value, and only the parameterless constructor
 * fills in default choices for four enum settings.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Common;

namespace VelreLor.AccountingServices.GL.Model
{
    public class GLBaseAccountModel : SetupModelBase<String>
    {
        /// <summary>
        /// Reads and writes go straight to Id, so setting PrimaryKey to "1000" makes Id read
        /// "1000", and the reverse.
        /// </summary>
        public override String PrimaryKey
        {
            get { return Id; }
            set { Id = value; }
        }
        /// <summary>
        /// Picks defaults for four enum settings. The keyed constructor below does not chain to
        /// this one, so a model made with a key skips all four.
        /// </summary>
        public GLBaseAccountModel()
        {
            this.Type = AccountType.CurrentAssets;
            // The qualified name selects the enum type rather than the ControlAccountType property
            // declared in this class.
            this.ControlAccountType = GL.Model.ControlAccountType.JobCost;
            this.WarningLevel = ControlAccountWarningLevel.NoWarningMessage;
            this.IntercompanyStatus = IntercompanyStatusType.NotIntercompany;
        }

        /// <summary>
        /// Sets only Id; the other properties read back whatever the base storage returns for
        /// values never set.
        /// </summary>
        public GLBaseAccountModel(string key)
        {
            this.Id = key;

        }
        public string Id
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string Title
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public IntercompanyStatusType IntercompanyStatus
        {
             get { return GetPropertyValue<IntercompanyStatusType>(); }
            set { SetPropertyValue(value); }
        } 
        public bool SummarizeActivityLedger
        {
             get { return GetPropertyValue<bool>(); }
            set { SetPropertyValue(value); }
        } 
        public ControlAccountWarningLevel WarningLevel
        {
             get { return GetPropertyValue<ControlAccountWarningLevel>(); }
            set { SetPropertyValue(value); }
        } 
        public ControlAccountType ControlAccountType
        {
             get { return GetPropertyValue<ControlAccountType>(); }
            set { SetPropertyValue(value); }
        } 
        public bool StoreDebitActivity
        {
             get { return GetPropertyValue<bool>(); }
            set { SetPropertyValue(value); }
        } 
        public bool StoreBudgets
        {
             get { return GetPropertyValue<bool>(); }
            set { SetPropertyValue(value); }
        } 
        public bool ControlAccount
        {
             get { return GetPropertyValue<bool>(); }
            set { SetPropertyValue(value); }
        } 
        public bool AllowentryinGL
        {
             get { return GetPropertyValue<bool>(); }
            set { SetPropertyValue(value); }
        } 
        public AccountType Type
        {
             get { return GetPropertyValue<AccountType>(); }
            set { SetPropertyValue(value); }
        } 
        public CustomFields CustomFields
        {
             get { return GetPropertyValue<CustomFields>(); }
            set { SetPropertyValue(value); }
        }

    }
}
