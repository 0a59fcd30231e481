/*
 * Carries the setup fields of one prefix record acting as a fiscal entity: identity and
 * description, intercompany values, tax and contact details, and a period-ending calendar. Every
 * value is stored through the base class's GetPropertyValue and SetPropertyValue pair, and
 * PrimaryKey is another view of Id. The calendar is held as 52 nullable dates in four groups of
 * 13, whose names end in YrsAgo, YrAgo, Current and Future, plus single FiscalEndingDate and
 * PeriodEndingDate values. The class applies no defaults and checks nothing, so any ordering or
 * completeness of those dates is up to whoever fills them.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Common;

namespace VelreLor.AccountingServices.GL.Model
{
    public class GLPrefixModel : SetupModelBase<string> ,  IGLFiscalEntity
    {
        /// <summary>
        /// Get and set both pass through Id, so the key and Id never differ.
        /// </summary>
        public override String PrimaryKey
        {
            get { return Id; }
            set { Id = value; }
        }

        /// <summary>
        /// Sets nothing, unlike the base account model's parameterless constructor, so every
        /// property starts as whatever the base storage returns for a value never set.
        /// </summary>
        public GLPrefixModel()
        {
            

        }

        /// <summary>
        /// Sets only Id, leaving every date, flag and text field unset.
        /// </summary>
        public GLPrefixModel(string key)
        {
            this.Id = key;
        }
       
        /// <summary>
        /// The class does not reject a null or empty Id when it is assigned here.
        /// </summary>
        public string Id
        {
            get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string Description
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// IntercompanyReceivable and IntercompanyPayable are plain strings. The class checks
        /// neither their content nor that both are given together.
        /// </summary>
        public string IntercompanyReceivable
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string IntercompanyPayable
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// Nullable, so null means no date has been stored. Nothing here compares it with the
        /// period dates below.
        /// </summary>
        public DateTime? FiscalEndingDate
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// Kept apart from the 13-slot groups; the class neither derives it from them nor keeps it
        /// in step with any of them.
        /// </summary>
        public DateTime? PeriodEndingDate
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// APBank is free text; the class does not look it up or check it against anything.
        /// </summary>
        public string APBank
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// The tax identifiers here and FederalID below are free text too, with no format or length
        /// check in this class.
        /// </summary>
        public string AustralianBusinessNumber
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string Approval
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// A short, so any value from -32768 to 32767 can be stored; no narrower range is enforced
        /// here.
        /// </summary>
        public short BalanceSheetLevel
        {
             get { return GetPropertyValue<short>(); }
            set { SetPropertyValue(value); }
        } 
        public string FederalID
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// A plain flag; the class does not tie it to which tax identifier fields are filled.
        /// </summary>
        public bool ForeignEntity
        {
             get { return GetPropertyValue<bool>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// Address, city, state, zip and phone are separate strings, with no combined formatting or
        /// validation in this class.
        /// </summary>
        public string Address1
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string Address2
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string City
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string State
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string Zip
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string PhoneNumber
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 
        public string SecurityID
        {
             get { return GetPropertyValue<string>(); }
            set { SetPropertyValue(value); }
        } 

        /// <summary>
        /// Any underlying value of the PrefixFiscalEntityLevel enum can be cast in, including
        /// values outside its named members, and this setter does not reject them.
        /// </summary>
        public PrefixFiscalEntityLevel FiscalEntityLevel
        {
             get { return GetPropertyValue<PrefixFiscalEntityLevel>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// Only a stored flag. Nothing in this class hides or clears the thirteenth slot of each
        /// period group when it is false, so those four properties still read back whatever was
        /// set.
        /// </summary>
        public bool Using13Periods
        {
             get { return GetPropertyValue<bool>(); }
            set { SetPropertyValue(value); }
        } 
        public CustomFields CustomFields
        {
             get { return GetPropertyValue<CustomFields>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// First of 13 properties whose names end in YrsAgo, declared in order from
        /// PeriodEnd12YrsAgo through PeriodEnd22YrsAgo up to PeriodEnd132YrsAgo. Each is a separate
        /// stored value, and the class never computes one from another.
        /// </summary>
        public DateTime? PeriodEnd12YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd22YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd32YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd42YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd52YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd62YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd72YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd82YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd92YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd102YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd112YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd122YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd132YrsAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// Second group of 13, with names ending in YrAgo, declared from PeriodEnd11YrAgo to
        /// PeriodEnd131YrAgo. As in the other groups, a null entry means no date is stored for that
        /// slot.
        /// </summary>
        public DateTime? PeriodEnd11YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd21YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd31YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd41YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd51YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd61YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd71YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd81YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd91YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd101YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd111YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd121YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd131YrAgo
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// Group of 13 with names ending in Current, from PeriodEnd1Current to PeriodEnd13Current.
        /// These are independent of FiscalEndingDate and PeriodEndingDate, so changing one does not
        /// update the others.
        /// </summary>
        public DateTime? PeriodEnd1Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd2Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd3Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd4Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd5Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd6Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd7Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd8Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd9Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd10Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd11Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd12Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd13Current
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// Last group of 13, with names ending in Future. Slots are named members rather than an
        /// indexed array, so code that walks a group must list each property by name.
        /// </summary>
        public DateTime? PeriodEnd1Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd2Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd3Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd4Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd5Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd6Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd7Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd8Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd9Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd10Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd11Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        public DateTime? PeriodEnd12Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        } 
        /// <summary>
        /// PeriodEnd13Future is the last of the 52 slot dates. It is stored and returned whether or
        /// not Using13Periods is true.
        /// </summary>
        public DateTime? PeriodEnd13Future
        {
             get { return GetPropertyValue<DateTime?>(); }
            set { SetPropertyValue(value); }
        }
    }
}
