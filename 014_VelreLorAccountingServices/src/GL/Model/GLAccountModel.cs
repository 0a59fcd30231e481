/*
 * Declares an account model whose public members are two constructors plus one string property and
 * many double properties. Each property is a thin wrapper that reads with GetPropertyValue<T>(key)
 * and writes with SetPropertyValue<T>(value, key), both inherited from GLBaseAccountModel. The
 * class keeps no fields of its own: every value lives wherever the base class stores it under a
 * literal key, and that same literal is passed to SqlProperty. Each property also carries
 * FieldValidationAttribute with a display label and IgnoreNewDefaultValue=true, and each
 * SqlProperty uses PropertyAccess.None. No accessor reads another property, so members can be read
 * or written in any order. The members form parallel families (unprefixed and C-prefixed,
 * unprefixed and Cash-prefixed, numbered 01 to 12, 01 to 10, or 1 to 6), so changing one member
 * usually means changing its siblings too.
 */
namespace VelreLor.AccountingServices.GL.Model
{
    /// <summary>
    /// Adds no methods or fields beyond the accessors. Any behaviour beyond storing a value under a
    /// key and returning it comes from GLBaseAccountModel and from the two attributes on each
    /// property.
    /// </summary>
    public class GLAccountModel : GLBaseAccountModel
    {
        
        #region Properties
        
        /// <summary>
        /// Adds nothing to the base parameterless constructor, which C# runs implicitly before this
        /// empty body. No property is set here, so each one reads back whatever GetPropertyValue
        /// returns for a key that has never been written.
        /// </summary>
        public GLAccountModel()
        {
        }
        
        /// <summary>
        /// Passes key unchanged to the base constructor. This class neither checks the key for null
        /// or empty nor keeps a copy of it.
        /// </summary>
        public GLAccountModel(string key) : 
                base(key)
        {
        }
        
        /// <summary>
        /// The percent is stored as an unrestricted double. No range check runs in this class, so
        /// 150, -5 or NaN all reach SetPropertyValue unchanged, and this class does not decide
        /// whether half is written as 50 or as 0.5.
        /// </summary>
        [FieldValidationAttribute("Fiscal Closing Percent", IgnoreNewDefaultValue=true)]
        [SqlProperty("FiscalClosingPercent", PropertyAccess.None)]
        public double FiscalClosingPercent
        {
            // There is no backing field: the value comes from the base class under the key
            // "FiscalClosingPercent". Because double is a value type, the caller gets a copy, and
            // changing that local copy leaves the model untouched until the setter runs.
            get
            {
                return this.GetPropertyValue<double>("FiscalClosingPercent");
            }
            // The value goes first and the key second, the reverse of how the getter reads with
            // the key alone; every setter in the class keeps this order.
            set
            {
                this.SetPropertyValue<double>(value, "FiscalClosingPercent");
            }
        }
        
        /// <summary>
        /// This is the only string property in the class, so unlike the double ones it can be read
        /// or written as null. What an unwritten key returns is decided by
        /// GetPropertyValue&lt;string&gt;, not here.
        /// </summary>
        [FieldValidationAttribute("Owners Account", IgnoreNewDefaultValue=true)]
        [SqlProperty("OwnersAccount", PropertyAccess.None)]
        public string OwnersAccount
        {
            // The caller receives a string reference. Strings are immutable, so the stored text
            // cannot be altered through it; only the setter replaces it.
            get
            {
                return this.GetPropertyValue<string>("OwnersAccount");
            }
            // Both arguments are strings here, so swapping them would still compile and would
            // store the key text under a key equal to the value. Keep value first, as every other
            // setter does.
            set
            {
                this.SetPropertyValue<string>(value, "OwnersAccount");
            }
        }
        
        /// <summary>
        /// The label "End Debit 1 Year Ago" contains spaces, while the key "EndDebit1YearAgo" does
        /// not, so code that finds a property by its label cannot reuse the key text.
        /// </summary>
        [FieldValidationAttribute("End Debit 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndDebit1YearAgo", PropertyAccess.None)]
        public double EndDebit1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndDebit1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndDebit1YearAgo");
            }
        }
        
        /// <summary>
        /// Paired with CFutureBalance further down. The two use separate keys, so writing one never
        /// changes what the other reads back.
        /// </summary>
        [FieldValidationAttribute("Future Balance", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureBalance", PropertyAccess.None)]
        public double FutureBalance
        {
            get
            {
                return this.GetPropertyValue<double>("FutureBalance");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureBalance");
            }
        }
        
        /// <summary>
        /// A statement such as model.DebitActivity += 25.5 compiles to one getter call followed by
        /// one setter call, so both base methods run once for that single statement.
        /// </summary>
        [FieldValidationAttribute("Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("DebitActivity", PropertyAccess.None)]
        public double DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "DebitActivity");
            }
        }
        
        /// <summary>
        /// The key and name spell "OneYearAgo", though the label begins "1 Year Ago". Its
        /// C-prefixed partner is C1YearAgoActivity, which uses a digit, so adding "C" in front of
        /// this key does not give the partner's key.
        /// </summary>
        [FieldValidationAttribute("1 Year Ago Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("OneYearAgoActivity", PropertyAccess.None)]
        public double OneYearAgoActivity
        {
            get
            {
                return this.GetPropertyValue<double>("OneYearAgoActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "OneYearAgoActivity");
            }
        }
        
        /// <summary>
        /// Partnered with CBalance1YearAgo, whose key is exactly this one with a leading "C". The
        /// two are stored independently.
        /// </summary>
        [FieldValidationAttribute("Balance 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Balance1YearAgo", PropertyAccess.None)]
        public double Balance1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Balance1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Balance1YearAgo");
            }
        }
        
        /// <summary>
        /// Arithmetic on this double is binary floating point. Adding 0.1 and then 0.2 to a zero
        /// balance reads back as 0.30000000000000004, so an exact == 0.3 test on the result is
        /// false.
        /// </summary>
        [FieldValidationAttribute("Current Balance", IgnoreNewDefaultValue=true)]
        [SqlProperty("CurrentBalance", PropertyAccess.None)]
        public double CurrentBalance
        {
            get
            {
                return this.GetPropertyValue<double>("CurrentBalance");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CurrentBalance");
            }
        }
        
        /// <summary>
        /// Nothing here links this value to CurrentBalance or to any other property. Each getter
        /// reads only its own key, so related figures agree only if callers write them together.
        /// </summary>
        [FieldValidationAttribute("Current Period Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CurrentPeriodActivity", PropertyAccess.None)]
        public double CurrentPeriodActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CurrentPeriodActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CurrentPeriodActivity");
            }
        }
        
        /// <summary>
        /// Separate from the twelve keys Debit1Year01PeriodsAgo to Debit1Year12PeriodsAgo further
        /// down. This property neither reads nor adds up any of them.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1YearAgo", PropertyAccess.None)]
        public double Debit1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1YearAgo");
            }
        }
        
        /// <summary>
        /// The label "YTD Debit 1 Year Ago" and the key "YTDDebit1YearAgo" differ only by spaces.
        /// The C-prefixed partner is CYTDDebit1YearAgo.
        /// </summary>
        [FieldValidationAttribute("YTD Debit 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("YTDDebit1YearAgo", PropertyAccess.None)]
        public double YTDDebit1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("YTDDebit1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "YTDDebit1YearAgo");
            }
        }
        
        /// <summary>
        /// Note the plural "Debits" in both key and label, unlike the singular in YTDDebit1YearAgo
        /// above. Code that builds keys from a pattern has to keep this difference.
        /// </summary>
        [FieldValidationAttribute("YTD Debits", IgnoreNewDefaultValue=true)]
        [SqlProperty("YTDDebits", PropertyAccess.None)]
        public double YTDDebits
        {
            get
            {
                return this.GetPropertyValue<double>("YTDDebits");
            }
            set
            {
                this.SetPropertyValue<double>(value, "YTDDebits");
            }
        }
        
        /// <summary>
        /// Stored, not computed: this getter does not combine YTDDebits or any other value. It
        /// reads only the "YTDNet" key.
        /// </summary>
        [FieldValidationAttribute("YTD Net", IgnoreNewDefaultValue=true)]
        [SqlProperty("YTDNet", PropertyAccess.None)]
        public double YTDNet
        {
            get
            {
                return this.GetPropertyValue<double>("YTDNet");
            }
            set
            {
                this.SetPropertyValue<double>(value, "YTDNet");
            }
        }
        
        /// <summary>
        /// Its C-prefixed partner is CYTDNet1Year, without "Ago". Adding "C" in front of
        /// "YTDNet1YearAgo" gives "CYTDNet1YearAgo", a key no property in this class uses.
        /// </summary>
        [FieldValidationAttribute("YTD Net 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("YTDNet1YearAgo", PropertyAccess.None)]
        public double YTDNet1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("YTDNet1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "YTDNet1YearAgo");
            }
        }
        
        /// <summary>
        /// Last of the thirteen unprefixed values that begin at EndDebit1YearAgo. The thirteen
        /// C-prefixed values that follow repeat them in the same order.
        /// </summary>
        [FieldValidationAttribute("Prior Year Adjustment", IgnoreNewDefaultValue=true)]
        [SqlProperty("PriorYearAdjustment", PropertyAccess.None)]
        public double PriorYearAdjustment
        {
            get
            {
                return this.GetPropertyValue<double>("PriorYearAdjustment");
            }
            set
            {
                this.SetPropertyValue<double>(value, "PriorYearAdjustment");
            }
        }
        
        /// <summary>
        /// First of the C-prefixed block. Each of its thirteen labels is the partner's label with
        /// "C " in front; for example, "End Debit 1 Year Ago" becomes "C End Debit 1 Year Ago".
        /// </summary>
        [FieldValidationAttribute("C End Debit 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CEndDebit1YearAgo", PropertyAccess.None)]
        public double CEndDebit1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CEndDebit1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CEndDebit1YearAgo");
            }
        }
        
        /// <summary>
        /// Partner of FutureBalance. A value written here is not copied into the unprefixed key or
        /// back, because each accessor touches only its own key.
        /// </summary>
        [FieldValidationAttribute("C Future Balance", IgnoreNewDefaultValue=true)]
        [SqlProperty("CFutureBalance", PropertyAccess.None)]
        public double CFutureBalance
        {
            get
            {
                return this.GetPropertyValue<double>("CFutureBalance");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CFutureBalance");
            }
        }
        
        /// <summary>
        /// Has the same double behaviour as DebitActivity: a copy is returned, so
        /// model.CDebitActivity++ compiles to a get followed by a set, both through the base class.
        /// </summary>
        [FieldValidationAttribute("C Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CDebitActivity", PropertyAccess.None)]
        public double CDebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CDebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CDebitActivity");
            }
        }
        
        /// <summary>
        /// The key starts "C1" rather than "COne", so a text search for "OneYearAgo" across the
        /// keys finds only the unprefixed OneYearAgoActivity, not this partner.
        /// </summary>
        [FieldValidationAttribute("C 1 Year Ago Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("C1YearAgoActivity", PropertyAccess.None)]
        public double C1YearAgoActivity
        {
            get
            {
                return this.GetPropertyValue<double>("C1YearAgoActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "C1YearAgoActivity");
            }
        }
        
        /// <summary>
        /// A plain "C" + "Balance1YearAgo" partner; the label "C Balance 1 Year Ago" follows the
        /// same prefixing rule.
        /// </summary>
        [FieldValidationAttribute("C Balance 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CBalance1YearAgo", PropertyAccess.None)]
        public double CBalance1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CBalance1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CBalance1YearAgo");
            }
        }
        
        /// <summary>
        /// Held as a double, so precision thins out as amounts grow. Near 1e15 the gap between
        /// neighbouring doubles is 0.125, so at that size two amounts that differ by one cent can
        /// read back as the same value.
        /// </summary>
        [FieldValidationAttribute("C Current Balance", IgnoreNewDefaultValue=true)]
        [SqlProperty("CCurrentBalance", PropertyAccess.None)]
        public double CCurrentBalance
        {
            get
            {
                return this.GetPropertyValue<double>("CCurrentBalance");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CCurrentBalance");
            }
        }
        
        /// <summary>
        /// Starts with a doubled "CC": the "C" prefix followed by "CurrentPeriodActivity". Code
        /// that strips the prefix must remove only the first character.
        /// </summary>
        [FieldValidationAttribute("C Current Period Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CCurrentPeriodActivity", PropertyAccess.None)]
        public double CCurrentPeriodActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CCurrentPeriodActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CCurrentPeriodActivity");
            }
        }
        
        /// <summary>
        /// Partner of Debit1YearAgo. As with the other C-prefixed values, no accessor here copies
        /// or reconciles the two.
        /// </summary>
        [FieldValidationAttribute("C Debit 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CDebit1YearAgo", PropertyAccess.None)]
        public double CDebit1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CDebit1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CDebit1YearAgo");
            }
        }
        
        /// <summary>
        /// The key is "C" plus "YTDDebit1YearAgo", and the label keeps the spaced form "C YTD Debit
        /// 1 Year Ago".
        /// </summary>
        [FieldValidationAttribute("C YTD Debit 1 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CYTDDebit1YearAgo", PropertyAccess.None)]
        public double CYTDDebit1YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CYTDDebit1YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CYTDDebit1YearAgo");
            }
        }
        
        /// <summary>
        /// Keeps the plural "Debits" of its partner YTDDebits in both key and label.
        /// </summary>
        [FieldValidationAttribute("C YTD Debits", IgnoreNewDefaultValue=true)]
        [SqlProperty("CYTDDebits", PropertyAccess.None)]
        public double CYTDDebits
        {
            get
            {
                return this.GetPropertyValue<double>("CYTDDebits");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CYTDDebits");
            }
        }
        
        /// <summary>
        /// Read and written only through the "CYTDNet" key. It is not derived from CYTDDebits or
        /// from any other property here.
        /// </summary>
        [FieldValidationAttribute("C YTD Net", IgnoreNewDefaultValue=true)]
        [SqlProperty("CYTDNet", PropertyAccess.None)]
        public double CYTDNet
        {
            get
            {
                return this.GetPropertyValue<double>("CYTDNet");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CYTDNet");
            }
        }
        
        /// <summary>
        /// Key and label end at "1 Year", dropping the "Ago" of its partner YTDNet1YearAgo. Apart
        /// from C1YearAgoActivity, this is the only C-prefixed member whose key is not simply "C"
        /// plus the partner's key.
        /// </summary>
        [FieldValidationAttribute("C YTD Net 1 Year", IgnoreNewDefaultValue=true)]
        [SqlProperty("CYTDNet1Year", PropertyAccess.None)]
        public double CYTDNet1Year
        {
            get
            {
                return this.GetPropertyValue<double>("CYTDNet1Year");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CYTDNet1Year");
            }
        }
        
        /// <summary>
        /// Closes the C-prefixed block. The members after it switch to numbered families.
        /// </summary>
        [FieldValidationAttribute("C Prior Year Adjustment", IgnoreNewDefaultValue=true)]
        [SqlProperty("CPriorYearAdjustment", PropertyAccess.None)]
        public double CPriorYearAdjustment
        {
            get
            {
                return this.GetPropertyValue<double>("CPriorYearAdjustment");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CPriorYearAdjustment");
            }
        }
        
        /// <summary>
        /// First of twelve keys, Prior01Activity to Prior12Activity. The two-digit padding keeps
        /// ordinal sorting in numeric order: "Prior02Activity" sorts before "Prior10Activity",
        /// whereas an unpadded "Prior2Activity" would sort after it.
        /// </summary>
        [FieldValidationAttribute("Prior 01 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior01Activity", PropertyAccess.None)]
        public double Prior01Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior01Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior01Activity");
            }
        }
        
        /// <summary>
        /// A key built as "Prior" + n.ToString("00") + "Activity" with n = 2 gives exactly this
        /// literal. Using n.ToString() alone would give "Prior2Activity", which no property uses.
        /// </summary>
        [FieldValidationAttribute("Prior 02 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior02Activity", PropertyAccess.None)]
        public double Prior02Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior02Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior02Activity");
            }
        }
        
        /// <summary>
        /// Shares the "03" index with Prior03DebitActivity and CashPrior03Activity, but each of the
        /// three is stored under its own key.
        /// </summary>
        [FieldValidationAttribute("Prior 03 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior03Activity", PropertyAccess.None)]
        public double Prior03Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior03Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior03Activity");
            }
        }
        
        /// <summary>
        /// As with every numbered member, the index exists only in the literal key and the property
        /// name. The class has no indexer or array over the twelve, so reading all of them takes
        /// twelve property calls.
        /// </summary>
        [FieldValidationAttribute("Prior 04 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior04Activity", PropertyAccess.None)]
        public double Prior04Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior04Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior04Activity");
            }
        }
        
        /// <summary>
        /// Adding these doubles together can pick up rounding error: adding 0.1 ten times gives
        /// 0.9999999999999999 rather than 1, so totals built from the twelve values may need
        /// rounding before they are compared.
        /// </summary>
        [FieldValidationAttribute("Prior 05 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior05Activity", PropertyAccess.None)]
        public double Prior05Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior05Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior05Activity");
            }
        }
        
        /// <summary>
        /// The label "Prior 06 Activity" keeps the zero padding as well, so labels sort in the same
        /// order as keys.
        /// </summary>
        [FieldValidationAttribute("Prior 06 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior06Activity", PropertyAccess.None)]
        public double Prior06Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior06Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior06Activity");
            }
        }
        
        /// <summary>
        /// With n = 7, the pattern "Prior{0:00}Activity" formats to "Prior07Activity", matching
        /// this key; the format without "00" would give "Prior7Activity".
        /// </summary>
        [FieldValidationAttribute("Prior 07 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior07Activity", PropertyAccess.None)]
        public double Prior07Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior07Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior07Activity");
            }
        }
        
        /// <summary>
        /// Reading this property triggers only the "Prior08Activity" lookup. No neighbouring period
        /// is touched, so properties can be read in any order.
        /// </summary>
        [FieldValidationAttribute("Prior 08 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior08Activity", PropertyAccess.None)]
        public double Prior08Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior08Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior08Activity");
            }
        }
        
        /// <summary>
        /// The last single-digit index. Without padding, "Prior9Activity" would sort after
        /// "Prior12Activity" because '9' is greater than '1'; with padding, "Prior09Activity" sorts
        /// before "Prior10Activity".
        /// </summary>
        [FieldValidationAttribute("Prior 09 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior09Activity", PropertyAccess.None)]
        public double Prior09Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior09Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior09Activity");
            }
        }
        
        /// <summary>
        /// First two-digit index. From here on the padding adds nothing, so "Prior10Activity" is
        /// the same whether or not the formatter pads.
        /// </summary>
        [FieldValidationAttribute("Prior 10 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior10Activity", PropertyAccess.None)]
        public double Prior10Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior10Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior10Activity");
            }
        }
        
        /// <summary>
        /// Its partners at index 11 are Prior11DebitActivity, CashPrior11Activity and
        /// CashPrior11DebitActivity, each with a separate key.
        /// </summary>
        [FieldValidationAttribute("Prior 11 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior11Activity", PropertyAccess.None)]
        public double Prior11Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior11Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior11Activity");
            }
        }
        
        /// <summary>
        /// Highest index in this family. A thirteenth would need a new property with its own
        /// literal in the attribute, the getter and the setter, because nothing here generates
        /// members.
        /// </summary>
        [FieldValidationAttribute("Prior 12 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior12Activity", PropertyAccess.None)]
        public double Prior12Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior12Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior12Activity");
            }
        }
        
        /// <summary>
        /// Opens a twelve-member family whose keys insert "Debit" after the index:
        /// "Prior01DebitActivity", not "PriorDebit01Activity". Builders must place the index before
        /// "Debit".
        /// </summary>
        [FieldValidationAttribute("Prior 01 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior01DebitActivity", PropertyAccess.None)]
        public double Prior01DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior01DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior01DebitActivity");
            }
        }
        
        /// <summary>
        /// The pattern "Prior" + n.ToString("00") + "DebitActivity" with n = 2 gives this key, in
        /// line with the Prior02Activity pattern.
        /// </summary>
        [FieldValidationAttribute("Prior 02 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior02DebitActivity", PropertyAccess.None)]
        public double Prior02DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior02DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior02DebitActivity");
            }
        }
        
        /// <summary>
        /// Stored apart from Prior03Activity. Writing one does not adjust the other, because the
        /// setter passes only the "Prior03DebitActivity" key.
        /// </summary>
        [FieldValidationAttribute("Prior 03 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior03DebitActivity", PropertyAccess.None)]
        public double Prior03DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior03DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior03DebitActivity");
            }
        }
        
        /// <summary>
        /// The label "Prior 04 Debit Activity" mirrors the key word for word, with spaces added
        /// before and after the index.
        /// </summary>
        [FieldValidationAttribute("Prior 04 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior04DebitActivity", PropertyAccess.None)]
        public double Prior04DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior04DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior04DebitActivity");
            }
        }
        
        /// <summary>
        /// Like its siblings, the value is a double with no sign or range check here, so a negative
        /// amount is written as given.
        /// </summary>
        [FieldValidationAttribute("Prior 05 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior05DebitActivity", PropertyAccess.None)]
        public double Prior05DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior05DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior05DebitActivity");
            }
        }
        
        /// <summary>
        /// Sixth of twelve. The Cash counterpart of this key is CashPrior06DebitActivity, which is
        /// "Cash" prefixed to this key unchanged.
        /// </summary>
        [FieldValidationAttribute("Prior 06 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior06DebitActivity", PropertyAccess.None)]
        public double Prior06DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior06DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior06DebitActivity");
            }
        }
        
        /// <summary>
        /// Reads through the "Prior07DebitActivity" key only. No other member of the family is
        /// consulted.
        /// </summary>
        [FieldValidationAttribute("Prior 07 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior07DebitActivity", PropertyAccess.None)]
        public double Prior07DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior07DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior07DebitActivity");
            }
        }
        
        /// <summary>
        /// Assigning NaN here is allowed by the type. Because NaN != NaN is true, an equality test
        /// on a value that was set to NaN never succeeds.
        /// </summary>
        [FieldValidationAttribute("Prior 08 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior08DebitActivity", PropertyAccess.None)]
        public double Prior08DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior08DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior08DebitActivity");
            }
        }
        
        /// <summary>
        /// The last padded single-digit index in this family. "Prior09DebitActivity" sorts before
        /// "Prior10DebitActivity" under ordinal order.
        /// </summary>
        [FieldValidationAttribute("Prior 09 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior09DebitActivity", PropertyAccess.None)]
        public double Prior09DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior09DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior09DebitActivity");
            }
        }
        
        /// <summary>
        /// The first two-digit index of the family. Its label is "Prior 10 Debit Activity".
        /// </summary>
        [FieldValidationAttribute("Prior 10 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior10DebitActivity", PropertyAccess.None)]
        public double Prior10DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior10DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior10DebitActivity");
            }
        }
        
        /// <summary>
        /// Stored under the key "Prior11DebitActivity" and paired by index with Prior11Activity.
        /// </summary>
        [FieldValidationAttribute("Prior 11 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior11DebitActivity", PropertyAccess.None)]
        public double Prior11DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior11DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior11DebitActivity");
            }
        }
        
        /// <summary>
        /// Closes the Prior debit family at index 12. The next family restarts its numbering at 01.
        /// </summary>
        [FieldValidationAttribute("Prior 12 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Prior12DebitActivity", PropertyAccess.None)]
        public double Prior12DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("Prior12DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Prior12DebitActivity");
            }
        }
        
        /// <summary>
        /// Opens twelve keys, Year1Period01Activity to Year1Period12Activity. The "1" after "Year"
        /// stays fixed while the padded period index varies, so only the last two digits change
        /// between siblings.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 01 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period01Activity", PropertyAccess.None)]
        public double Year1Period01Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period01Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period01Activity");
            }
        }
        
        /// <summary>
        /// With n = 2, "Year1Period" + n.ToString("00") + "Activity" gives this key. Changing the
        /// fixed "1" to anything else names no property in this class.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 02 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period02Activity", PropertyAccess.None)]
        public double Year1Period02Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period02Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period02Activity");
            }
        }
        
        /// <summary>
        /// Stored on its own key. Setting this leaves Prior03Activity and CashYear1Period03Activity
        /// untouched.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 03 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period03Activity", PropertyAccess.None)]
        public double Year1Period03Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period03Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period03Activity");
            }
        }
        
        /// <summary>
        /// The label "Year 1 Period 04 Activity" spaces out each part of the key, so label and key
        /// differ only by spaces.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 04 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period04Activity", PropertyAccess.None)]
        public double Year1Period04Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period04Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period04Activity");
            }
        }
        
        /// <summary>
        /// Fifth of twelve. The compound statement model.Year1Period05Activity -= 10 compiles to
        /// one read and one write of this key.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 05 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period05Activity", PropertyAccess.None)]
        public double Year1Period05Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period05Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period05Activity");
            }
        }
        
        /// <summary>
        /// Its Cash counterpart is CashYear1Period06Activity, which is "Cash" prefixed to this key
        /// unchanged.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 06 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period06Activity", PropertyAccess.None)]
        public double Year1Period06Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period06Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period06Activity");
            }
        }
        
        /// <summary>
        /// Returns a double copy of whatever the base class holds for "Year1Period07Activity"; no
        /// conversion happens in this class.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 07 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period07Activity", PropertyAccess.None)]
        public double Year1Period07Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period07Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period07Activity");
            }
        }
        
        /// <summary>
        /// The padded index keeps "Year1Period08Activity" sorted before "Year1Period10Activity"
        /// under ordinal comparison.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 08 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period08Activity", PropertyAccess.None)]
        public double Year1Period08Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period08Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period08Activity");
            }
        }
        
        /// <summary>
        /// The last single-digit period. The key is "Year1Period09Activity", not
        /// "Year1Period9Activity".
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 09 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period09Activity", PropertyAccess.None)]
        public double Year1Period09Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period09Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period09Activity");
            }
        }
        
        /// <summary>
        /// First two-digit period. Its label is "Year 1 Period 10 Activity".
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 10 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period10Activity", PropertyAccess.None)]
        public double Year1Period10Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period10Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period10Activity");
            }
        }
        
        /// <summary>
        /// Eleventh of twelve, on key "Year1Period11Activity". Nothing reads it besides its own
        /// getter.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 11 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period11Activity", PropertyAccess.None)]
        public double Year1Period11Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period11Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period11Activity");
            }
        }
        
        /// <summary>
        /// Closes the family at period 12. Adding one more would take a new property with its key
        /// typed in three places.
        /// </summary>
        [FieldValidationAttribute("Year 1 Period 12 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("Year1Period12Activity", PropertyAccess.None)]
        public double Year1Period12Activity
        {
            get
            {
                return this.GetPropertyValue<double>("Year1Period12Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Year1Period12Activity");
            }
        }
        
        /// <summary>
        /// Opens six keys, FutureActivity1 to FutureActivity6, numbered without padding. Up to 9
        /// this still sorts in order, but a "FutureActivity10" would sort before "FutureActivity2".
        /// </summary>
        [FieldValidationAttribute("Future Activity 1", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureActivity1", PropertyAccess.None)]
        public double FutureActivity1
        {
            get
            {
                return this.GetPropertyValue<double>("FutureActivity1");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureActivity1");
            }
        }
        
        /// <summary>
        /// Label "Future Activity 2", matching the key apart from spaces, like FutureActivity1.
        /// </summary>
        [FieldValidationAttribute("Future Activity 2", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureActivity2", PropertyAccess.None)]
        public double FutureActivity2
        {
            get
            {
                return this.GetPropertyValue<double>("FutureActivity2");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureActivity2");
            }
        }
        
        /// <summary>
        /// From here to FutureActivity6, the labels are told apart only by how many spaces follow
        /// "Activity" (one here, then two, three and four), and each ends with a trailing space.
        /// Trimming or collapsing whitespace would make all four identical.
        /// </summary>
        [FieldValidationAttribute("Future Activity (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureActivity3", PropertyAccess.None)]
        public double FutureActivity3
        {
            get
            {
                return this.GetPropertyValue<double>("FutureActivity3");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureActivity3");
            }
        }
        
        /// <summary>
        /// Its label has two spaces after "Activity" where FutureActivity3 has one. The keys are
        /// still distinct by their trailing digit.
        /// </summary>
        [FieldValidationAttribute("Future Activity  (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureActivity4", PropertyAccess.None)]
        public double FutureActivity4
        {
            get
            {
                return this.GetPropertyValue<double>("FutureActivity4");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureActivity4");
            }
        }
        
        /// <summary>
        /// Three spaces after "Activity" in the label. Any code that normalises labels would merge
        /// this with FutureActivity3, 4 and 6.
        /// </summary>
        [FieldValidationAttribute("Future Activity   (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureActivity5", PropertyAccess.None)]
        public double FutureActivity5
        {
            get
            {
                return this.GetPropertyValue<double>("FutureActivity5");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureActivity5");
            }
        }
        
        /// <summary>
        /// Four spaces after "Activity" in the label, the most in this family. The key
        /// "FutureActivity6" is the only part guaranteed distinct.
        /// </summary>
        [FieldValidationAttribute("Future Activity    (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureActivity6", PropertyAccess.None)]
        public double FutureActivity6
        {
            get
            {
                return this.GetPropertyValue<double>("FutureActivity6");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureActivity6");
            }
        }
        
        /// <summary>
        /// Opens six keys, FutureDebitActivity1 to FutureDebitActivity6, parallel to
        /// FutureActivity1 to 6, with "Debit" placed before the number.
        /// </summary>
        [FieldValidationAttribute("Future Debit Activity 1", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureDebitActivity1", PropertyAccess.None)]
        public double FutureDebitActivity1
        {
            get
            {
                return this.GetPropertyValue<double>("FutureDebitActivity1");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureDebitActivity1");
            }
        }
        
        /// <summary>
        /// Label "Future Debit Activity 2". It is stored separately from FutureActivity2.
        /// </summary>
        [FieldValidationAttribute("Future Debit Activity 2", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureDebitActivity2", PropertyAccess.None)]
        public double FutureDebitActivity2
        {
            get
            {
                return this.GetPropertyValue<double>("FutureDebitActivity2");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureDebitActivity2");
            }
        }
        
        /// <summary>
        /// From here to FutureDebitActivity6, the labels again differ only by the count of spaces
        /// before "(beyond the next year) ": one here, then two, three and four, each with a
        /// trailing space.
        /// </summary>
        [FieldValidationAttribute("Future Debit Activity (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureDebitActivity3", PropertyAccess.None)]
        public double FutureDebitActivity3
        {
            get
            {
                return this.GetPropertyValue<double>("FutureDebitActivity3");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureDebitActivity3");
            }
        }
        
        /// <summary>
        /// Two spaces before the parenthesis in the label. Only the key's final digit separates it
        /// cleanly from FutureDebitActivity3.
        /// </summary>
        [FieldValidationAttribute("Future Debit Activity  (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureDebitActivity4", PropertyAccess.None)]
        public double FutureDebitActivity4
        {
            get
            {
                return this.GetPropertyValue<double>("FutureDebitActivity4");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureDebitActivity4");
            }
        }
        
        /// <summary>
        /// Three spaces before the parenthesis. Collapsing whitespace would make this label equal
        /// to those of its neighbours at 3, 4 and 6.
        /// </summary>
        [FieldValidationAttribute("Future Debit Activity   (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureDebitActivity5", PropertyAccess.None)]
        public double FutureDebitActivity5
        {
            get
            {
                return this.GetPropertyValue<double>("FutureDebitActivity5");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureDebitActivity5");
            }
        }
        
        /// <summary>
        /// Four spaces before the parenthesis. This is the last of the unpadded future debit keys.
        /// </summary>
        [FieldValidationAttribute("Future Debit Activity    (beyond the next year) ", IgnoreNewDefaultValue=true)]
        [SqlProperty("FutureDebitActivity6", PropertyAccess.None)]
        public double FutureDebitActivity6
        {
            get
            {
                return this.GetPropertyValue<double>("FutureDebitActivity6");
            }
            set
            {
                this.SetPropertyValue<double>(value, "FutureDebitActivity6");
            }
        }
        
        /// <summary>
        /// Opens twelve keys, Debit1Year01PeriodsAgo to Debit1Year12PeriodsAgo. The plural
        /// "Periods" is used even at index 01, so a builder must not switch to "Period" for one.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 01 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year01PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year01PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year01PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year01PeriodsAgo");
            }
        }
        
        /// <summary>
        /// "Debit1Year" + n.ToString("00") + "PeriodsAgo" with n = 2 gives this key exactly.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 02 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year02PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year02PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year02PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year02PeriodsAgo");
            }
        }
        
        /// <summary>
        /// This is a different key from Debit1YearAgo above; neither property reads the other.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 03 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year03PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year03PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year03PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year03PeriodsAgo");
            }
        }
        
        /// <summary>
        /// The label "Debit 1 Year 04 Periods Ago" keeps the padded index, so labels sort in the
        /// same order as keys.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 04 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year04PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year04PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year04PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year04PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Fifth of twelve. The Cash counterpart is CashDebit1Year05PeriodsAgo, which is "Cash"
        /// prefixed to this key unchanged.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 05 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year05PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year05PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year05PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year05PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Assigning a value here runs only the setter for "Debit1Year06PeriodsAgo"; no total over
        /// the twelve is updated in this class.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 06 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year06PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year06PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year06PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year06PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Returned as a value-type copy. Modifying the returned double changes nothing until it is
        /// assigned back.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 07 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year07PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year07PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year07PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year07PeriodsAgo");
            }
        }
        
        /// <summary>
        /// The padding keeps "Debit1Year08PeriodsAgo" sorted before "Debit1Year10PeriodsAgo".
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 08 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year08PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year08PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year08PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year08PeriodsAgo");
            }
        }
        
        /// <summary>
        /// The last single-digit index of this family, written "09" in both key and label.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 09 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year09PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year09PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year09PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year09PeriodsAgo");
            }
        }
        
        /// <summary>
        /// First two-digit index. Its key is "Debit1Year10PeriodsAgo".
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 10 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year10PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year10PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year10PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year10PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Eleventh of twelve. It has no relation to the ten-member EndBalance family beyond
        /// sharing the padded numbering style.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 11 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year11PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year11PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year11PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year11PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Closes this family at index 12. The EndBalance family that follows stops at 10.
        /// </summary>
        [FieldValidationAttribute("Debit 1 Year 12 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("Debit1Year12PeriodsAgo", PropertyAccess.None)]
        public double Debit1Year12PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("Debit1Year12PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "Debit1Year12PeriodsAgo");
            }
        }
        
        /// <summary>
        /// The key here uses the singular "Year" ("EndBalance01YearAgo"), while 02 to 10 use
        /// "Years". Its Cash counterpart is CashEndBalance01YearsAgo, so adding "Cash" in front of
        /// this key names nothing.
        /// </summary>
        [FieldValidationAttribute("End Balance 01 Year Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance01YearAgo", PropertyAccess.None)]
        public double EndBalance01YearAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance01YearAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance01YearAgo");
            }
        }
        
        /// <summary>
        /// From here on the keys use "YearsAgo". "EndBalance" + n.ToString("00") + "YearsAgo" gives
        /// this key for n = 2, but gives no existing key for n = 1.
        /// </summary>
        [FieldValidationAttribute("End Balance 02 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance02YearsAgo", PropertyAccess.None)]
        public double EndBalance02YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance02YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance02YearsAgo");
            }
        }
        
        /// <summary>
        /// Third of ten. It is stored independently, and no roll-forward from EndBalance02YearsAgo
        /// happens in these accessors.
        /// </summary>
        [FieldValidationAttribute("End Balance 03 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance03YearsAgo", PropertyAccess.None)]
        public double EndBalance03YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance03YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance03YearsAgo");
            }
        }
        
        /// <summary>
        /// The label "End Balance 04 Years Ago" matches the key apart from spaces.
        /// </summary>
        [FieldValidationAttribute("End Balance 04 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance04YearsAgo", PropertyAccess.None)]
        public double EndBalance04YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance04YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance04YearsAgo");
            }
        }
        
        /// <summary>
        /// Fifth of ten. Its Cash counterpart is CashEndBalance05YearsAgo, which here is exactly
        /// "Cash" plus this key.
        /// </summary>
        [FieldValidationAttribute("End Balance 05 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance05YearsAgo", PropertyAccess.None)]
        public double EndBalance05YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance05YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance05YearsAgo");
            }
        }
        
        /// <summary>
        /// Reads only the "EndBalance06YearsAgo" key. Neighbouring years are not touched.
        /// </summary>
        [FieldValidationAttribute("End Balance 06 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance06YearsAgo", PropertyAccess.None)]
        public double EndBalance06YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance06YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance06YearsAgo");
            }
        }
        
        /// <summary>
        /// Double storage: an amount like 1234567.89 is not exact in binary, and reads back as the
        /// nearest representable value.
        /// </summary>
        [FieldValidationAttribute("End Balance 07 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance07YearsAgo", PropertyAccess.None)]
        public double EndBalance07YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance07YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance07YearsAgo");
            }
        }
        
        /// <summary>
        /// The padded "08" keeps ordinal order correct relative to "EndBalance10YearsAgo".
        /// </summary>
        [FieldValidationAttribute("End Balance 08 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance08YearsAgo", PropertyAccess.None)]
        public double EndBalance08YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance08YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance08YearsAgo");
            }
        }
        
        /// <summary>
        /// The last single-digit index, written as "09".
        /// </summary>
        [FieldValidationAttribute("End Balance 09 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance09YearsAgo", PropertyAccess.None)]
        public double EndBalance09YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance09YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance09YearsAgo");
            }
        }
        
        /// <summary>
        /// Closes the family at index 10, two short of the twelve-member period families.
        /// </summary>
        [FieldValidationAttribute("End Balance 10 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("EndBalance10YearsAgo", PropertyAccess.None)]
        public double EndBalance10YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("EndBalance10YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "EndBalance10YearsAgo");
            }
        }
        
        /// <summary>
        /// Opens twelve keys, CashDebit1Year01PeriodsAgo to 12, each "Cash" plus its
        /// Debit1Year…PeriodsAgo counterpart. The Cash block that starts here lists its families in
        /// a different order from the unprefixed ones.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 01 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year01PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year01PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year01PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year01PeriodsAgo");
            }
        }
        
        /// <summary>
        /// With n = 2, "CashDebit1Year" + n.ToString("00") + "PeriodsAgo" gives this key.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 02 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year02PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year02PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year02PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year02PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Stored separately from Debit1Year03PeriodsAgo. Neither setter writes the other key.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 03 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year03PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year03PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year03PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year03PeriodsAgo");
            }
        }
        
        /// <summary>
        /// The label "Cash Debit 1 Year 04 Periods Ago" is the unprefixed label with "Cash " in
        /// front.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 04 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year04PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year04PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year04PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year04PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Fifth of twelve, on its own key. No validation of the amount happens in this class.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 05 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year05PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year05PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year05PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year05PeriodsAgo");
            }
        }
        
        /// <summary>
        /// A compound update such as += goes through one get and one set of
        /// "CashDebit1Year06PeriodsAgo".
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 06 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year06PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year06PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year06PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year06PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Seventh of twelve. The value is returned as a double copy.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 07 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year07PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year07PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year07PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year07PeriodsAgo");
            }
        }
        
        /// <summary>
        /// The padded index keeps ordinal sorting in step with numeric order.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 08 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year08PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year08PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year08PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year08PeriodsAgo");
            }
        }
        
        /// <summary>
        /// The last single-digit index, written as "09".
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 09 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year09PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year09PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year09PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year09PeriodsAgo");
            }
        }
        
        /// <summary>
        /// First two-digit index in the Cash debit family.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 10 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year10PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year10PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year10PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year10PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Eleventh of twelve, independent of the other indices.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 11 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year11PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year11PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year11PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year11PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Closes the Cash debit family at index 12.
        /// </summary>
        [FieldValidationAttribute("Cash Debit 1 Year 12 Periods Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashDebit1Year12PeriodsAgo", PropertyAccess.None)]
        public double CashDebit1Year12PeriodsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashDebit1Year12PeriodsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashDebit1Year12PeriodsAgo");
            }
        }
        
        /// <summary>
        /// Unlike EndBalance01YearAgo, this key uses the plural "Years" even at index 01, so the
        /// whole Cash end-balance family follows one pattern: "CashEndBalance" + n.ToString("00") +
        /// "YearsAgo".
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 01 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance01YearsAgo", PropertyAccess.None)]
        public double CashEndBalance01YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance01YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance01YearsAgo");
            }
        }
        
        /// <summary>
        /// The pattern with n = 2 gives "CashEndBalance02YearsAgo", matching this key.
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 02 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance02YearsAgo", PropertyAccess.None)]
        public double CashEndBalance02YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance02YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance02YearsAgo");
            }
        }
        
        /// <summary>
        /// Stored apart from EndBalance03YearsAgo; these accessors copy nothing between the two.
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 03 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance03YearsAgo", PropertyAccess.None)]
        public double CashEndBalance03YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance03YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance03YearsAgo");
            }
        }
        
        /// <summary>
        /// The label "Cash End Balance 04 Years Ago" is the unprefixed label with "Cash " in front.
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 04 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance04YearsAgo", PropertyAccess.None)]
        public double CashEndBalance04YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance04YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance04YearsAgo");
            }
        }
        
        /// <summary>
        /// Fifth of ten, on its own key.
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 05 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance05YearsAgo", PropertyAccess.None)]
        public double CashEndBalance05YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance05YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance05YearsAgo");
            }
        }
        
        /// <summary>
        /// Reading it performs a single lookup of "CashEndBalance06YearsAgo".
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 06 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance06YearsAgo", PropertyAccess.None)]
        public double CashEndBalance06YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance06YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance06YearsAgo");
            }
        }
        
        /// <summary>
        /// Held as a double, with the same binary rounding as every other amount here.
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 07 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance07YearsAgo", PropertyAccess.None)]
        public double CashEndBalance07YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance07YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance07YearsAgo");
            }
        }
        
        /// <summary>
        /// Padded as "08", so it sorts before "CashEndBalance10YearsAgo".
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 08 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance08YearsAgo", PropertyAccess.None)]
        public double CashEndBalance08YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance08YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance08YearsAgo");
            }
        }
        
        /// <summary>
        /// The last single-digit index, written as "09".
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 09 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance09YearsAgo", PropertyAccess.None)]
        public double CashEndBalance09YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance09YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance09YearsAgo");
            }
        }
        
        /// <summary>
        /// Closes the Cash end-balance family at index 10, matching the unprefixed family's length.
        /// </summary>
        [FieldValidationAttribute("Cash End Balance 10 Years Ago", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashEndBalance10YearsAgo", PropertyAccess.None)]
        public double CashEndBalance10YearsAgo
        {
            get
            {
                return this.GetPropertyValue<double>("CashEndBalance10YearsAgo");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashEndBalance10YearsAgo");
            }
        }
        
        /// <summary>
        /// Opens six unpadded keys, CashFutureActivity1 to 6. Unlike the unprefixed FutureActivity3
        /// to 6, every label here is plain and distinct, for example "Cash Future Activity 3".
        /// </summary>
        [FieldValidationAttribute("Cash Future Activity 1", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureActivity1", PropertyAccess.None)]
        public double CashFutureActivity1
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureActivity1");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureActivity1");
            }
        }
        
        /// <summary>
        /// Label "Cash Future Activity 2". It is stored separately from FutureActivity2.
        /// </summary>
        [FieldValidationAttribute("Cash Future Activity 2", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureActivity2", PropertyAccess.None)]
        public double CashFutureActivity2
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureActivity2");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureActivity2");
            }
        }
        
        /// <summary>
        /// Its label "Cash Future Activity 3" does not follow the spaced "(beyond the next year)"
        /// wording of FutureActivity3, so labels cannot be mapped between the two families by
        /// adding "Cash ".
        /// </summary>
        [FieldValidationAttribute("Cash Future Activity 3", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureActivity3", PropertyAccess.None)]
        public double CashFutureActivity3
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureActivity3");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureActivity3");
            }
        }
        
        /// <summary>
        /// Fourth of six, on key "CashFutureActivity4".
        /// </summary>
        [FieldValidationAttribute("Cash Future Activity 4", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureActivity4", PropertyAccess.None)]
        public double CashFutureActivity4
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureActivity4");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureActivity4");
            }
        }
        
        /// <summary>
        /// Fifth of six. A single digit, so ordinal order still matches numeric order.
        /// </summary>
        [FieldValidationAttribute("Cash Future Activity 5", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureActivity5", PropertyAccess.None)]
        public double CashFutureActivity5
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureActivity5");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureActivity5");
            }
        }
        
        /// <summary>
        /// Closes the six Cash future-activity keys.
        /// </summary>
        [FieldValidationAttribute("Cash Future Activity 6", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureActivity6", PropertyAccess.None)]
        public double CashFutureActivity6
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureActivity6");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureActivity6");
            }
        }
        
        /// <summary>
        /// Opens six unpadded keys, CashFutureDebitActivity1 to 6, which are "Cash" plus the
        /// FutureDebitActivity keys.
        /// </summary>
        [FieldValidationAttribute("Cash Future Debit Activity 1", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureDebitActivity1", PropertyAccess.None)]
        public double CashFutureDebitActivity1
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureDebitActivity1");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureDebitActivity1");
            }
        }
        
        /// <summary>
        /// Label "Cash Future Debit Activity 2". The value is stored on its own key.
        /// </summary>
        [FieldValidationAttribute("Cash Future Debit Activity 2", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureDebitActivity2", PropertyAccess.None)]
        public double CashFutureDebitActivity2
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureDebitActivity2");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureDebitActivity2");
            }
        }
        
        /// <summary>
        /// The label is plain "Cash Future Debit Activity 3", with no spacing variants like those
        /// on FutureDebitActivity3 to 6.
        /// </summary>
        [FieldValidationAttribute("Cash Future Debit Activity 3", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureDebitActivity3", PropertyAccess.None)]
        public double CashFutureDebitActivity3
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureDebitActivity3");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureDebitActivity3");
            }
        }
        
        /// <summary>
        /// Fourth of six, independent of FutureDebitActivity4.
        /// </summary>
        [FieldValidationAttribute("Cash Future Debit Activity 4", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureDebitActivity4", PropertyAccess.None)]
        public double CashFutureDebitActivity4
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureDebitActivity4");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureDebitActivity4");
            }
        }
        
        /// <summary>
        /// Fifth of six, read only through "CashFutureDebitActivity5".
        /// </summary>
        [FieldValidationAttribute("Cash Future Debit Activity 5", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureDebitActivity5", PropertyAccess.None)]
        public double CashFutureDebitActivity5
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureDebitActivity5");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureDebitActivity5");
            }
        }
        
        /// <summary>
        /// Closes the Cash future-debit family at 6.
        /// </summary>
        [FieldValidationAttribute("Cash Future Debit Activity 6", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashFutureDebitActivity6", PropertyAccess.None)]
        public double CashFutureDebitActivity6
        {
            get
            {
                return this.GetPropertyValue<double>("CashFutureDebitActivity6");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashFutureDebitActivity6");
            }
        }
        
        /// <summary>
        /// Opens twelve keys, CashPrior01Activity to 12, each "Cash" plus its Prior counterpart.
        /// They are declared after the Cash future families, not first as in the unprefixed block.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 01 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior01Activity", PropertyAccess.None)]
        public double CashPrior01Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior01Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior01Activity");
            }
        }
        
        /// <summary>
        /// "CashPrior" + n.ToString("00") + "Activity" with n = 2 gives this key.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 02 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior02Activity", PropertyAccess.None)]
        public double CashPrior02Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior02Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior02Activity");
            }
        }
        
        /// <summary>
        /// Stored apart from Prior03Activity. No accessor here keeps the two in step.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 03 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior03Activity", PropertyAccess.None)]
        public double CashPrior03Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior03Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior03Activity");
            }
        }
        
        /// <summary>
        /// The label "Cash Prior 04 Activity" keeps the zero-padded index.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 04 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior04Activity", PropertyAccess.None)]
        public double CashPrior04Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior04Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior04Activity");
            }
        }
        
        /// <summary>
        /// Fifth of twelve, on its own key.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 05 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior05Activity", PropertyAccess.None)]
        public double CashPrior05Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior05Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior05Activity");
            }
        }
        
        /// <summary>
        /// A compound assignment reads and writes only "CashPrior06Activity".
        /// </summary>
        [FieldValidationAttribute("Cash Prior 06 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior06Activity", PropertyAccess.None)]
        public double CashPrior06Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior06Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior06Activity");
            }
        }
        
        /// <summary>
        /// Seventh of twelve. The value is returned as a double copy.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 07 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior07Activity", PropertyAccess.None)]
        public double CashPrior07Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior07Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior07Activity");
            }
        }
        
        /// <summary>
        /// The padded "08" sorts before "10" under ordinal comparison.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 08 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior08Activity", PropertyAccess.None)]
        public double CashPrior08Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior08Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior08Activity");
            }
        }
        
        /// <summary>
        /// The last single-digit index, written as "09".
        /// </summary>
        [FieldValidationAttribute("Cash Prior 09 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior09Activity", PropertyAccess.None)]
        public double CashPrior09Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior09Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior09Activity");
            }
        }
        
        /// <summary>
        /// First two-digit index of the Cash prior family.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 10 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior10Activity", PropertyAccess.None)]
        public double CashPrior10Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior10Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior10Activity");
            }
        }
        
        /// <summary>
        /// Eleventh of twelve, independent of its neighbours.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 11 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior11Activity", PropertyAccess.None)]
        public double CashPrior11Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior11Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior11Activity");
            }
        }
        
        /// <summary>
        /// Closes the Cash prior family at index 12.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 12 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior12Activity", PropertyAccess.None)]
        public double CashPrior12Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior12Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior12Activity");
            }
        }
        
        /// <summary>
        /// Opens twelve keys, CashPrior01DebitActivity to 12, with "Debit" after the index, as in
        /// the unprefixed Prior debit family.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 01 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior01DebitActivity", PropertyAccess.None)]
        public double CashPrior01DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior01DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior01DebitActivity");
            }
        }
        
        /// <summary>
        /// The pattern "CashPrior" + n.ToString("00") + "DebitActivity" with n = 2 gives this key.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 02 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior02DebitActivity", PropertyAccess.None)]
        public double CashPrior02DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior02DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior02DebitActivity");
            }
        }
        
        /// <summary>
        /// Stored apart from CashPrior03Activity and Prior03DebitActivity.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 03 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior03DebitActivity", PropertyAccess.None)]
        public double CashPrior03DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior03DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior03DebitActivity");
            }
        }
        
        /// <summary>
        /// The label "Cash Prior 04 Debit Activity" matches the key apart from spaces.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 04 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior04DebitActivity", PropertyAccess.None)]
        public double CashPrior04DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior04DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior04DebitActivity");
            }
        }
        
        /// <summary>
        /// Fifth of twelve, on its own key.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 05 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior05DebitActivity", PropertyAccess.None)]
        public double CashPrior05DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior05DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior05DebitActivity");
            }
        }
        
        /// <summary>
        /// Reading it looks up only "CashPrior06DebitActivity".
        /// </summary>
        [FieldValidationAttribute("Cash Prior 06 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior06DebitActivity", PropertyAccess.None)]
        public double CashPrior06DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior06DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior06DebitActivity");
            }
        }
        
        /// <summary>
        /// Seventh of twelve. There is no range check on the stored double.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 07 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior07DebitActivity", PropertyAccess.None)]
        public double CashPrior07DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior07DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior07DebitActivity");
            }
        }
        
        /// <summary>
        /// The padded index keeps this key sorted ahead of index 10.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 08 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior08DebitActivity", PropertyAccess.None)]
        public double CashPrior08DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior08DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior08DebitActivity");
            }
        }
        
        /// <summary>
        /// The last single-digit index, written as "09".
        /// </summary>
        [FieldValidationAttribute("Cash Prior 09 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior09DebitActivity", PropertyAccess.None)]
        public double CashPrior09DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior09DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior09DebitActivity");
            }
        }
        
        /// <summary>
        /// First two-digit index of this family.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 10 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior10DebitActivity", PropertyAccess.None)]
        public double CashPrior10DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior10DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior10DebitActivity");
            }
        }
        
        /// <summary>
        /// Eleventh of twelve, independent of the others.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 11 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior11DebitActivity", PropertyAccess.None)]
        public double CashPrior11DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior11DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior11DebitActivity");
            }
        }
        
        /// <summary>
        /// Closes the Cash prior debit family at index 12.
        /// </summary>
        [FieldValidationAttribute("Cash Prior 12 Debit Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashPrior12DebitActivity", PropertyAccess.None)]
        public double CashPrior12DebitActivity
        {
            get
            {
                return this.GetPropertyValue<double>("CashPrior12DebitActivity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashPrior12DebitActivity");
            }
        }
        
        /// <summary>
        /// Opens the last family, CashYear1Period01Activity to 12: "Cash" plus the Year1Period
        /// keys, with the "1" after "Year" fixed.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 01 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period01Activity", PropertyAccess.None)]
        public double CashYear1Period01Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period01Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period01Activity");
            }
        }
        
        /// <summary>
        /// "CashYear1Period" + n.ToString("00") + "Activity" with n = 2 gives this key.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 02 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period02Activity", PropertyAccess.None)]
        public double CashYear1Period02Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period02Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period02Activity");
            }
        }
        
        /// <summary>
        /// Stored apart from Year1Period03Activity. Setting one leaves the other as it was.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 03 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period03Activity", PropertyAccess.None)]
        public double CashYear1Period03Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period03Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period03Activity");
            }
        }
        
        /// <summary>
        /// The label "Cash Year 1 Period 04 Activity" is the unprefixed label with "Cash " in
        /// front.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 04 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period04Activity", PropertyAccess.None)]
        public double CashYear1Period04Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period04Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period04Activity");
            }
        }
        
        /// <summary>
        /// Fifth of twelve, on its own key.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 05 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period05Activity", PropertyAccess.None)]
        public double CashYear1Period05Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period05Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period05Activity");
            }
        }
        
        /// <summary>
        /// A += on this property runs one get and one set of "CashYear1Period06Activity".
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 06 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period06Activity", PropertyAccess.None)]
        public double CashYear1Period06Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period06Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period06Activity");
            }
        }
        
        /// <summary>
        /// Seventh of twelve. The value is returned as a double copy.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 07 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period07Activity", PropertyAccess.None)]
        public double CashYear1Period07Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period07Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period07Activity");
            }
        }
        
        /// <summary>
        /// The padded "08" keeps ordinal order aligned with numeric order.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 08 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period08Activity", PropertyAccess.None)]
        public double CashYear1Period08Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period08Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period08Activity");
            }
        }
        
        /// <summary>
        /// The last single-digit index, written as "09".
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 09 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period09Activity", PropertyAccess.None)]
        public double CashYear1Period09Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period09Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period09Activity");
            }
        }
        
        /// <summary>
        /// First two-digit index of the family.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 10 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period10Activity", PropertyAccess.None)]
        public double CashYear1Period10Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period10Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period10Activity");
            }
        }
        
        /// <summary>
        /// Eleventh of twelve, read only through its own key.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 11 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period11Activity", PropertyAccess.None)]
        public double CashYear1Period11Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period11Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period11Activity");
            }
        }
        
        /// <summary>
        /// The final property of the class and the end of this family at index 12. Each new sibling
        /// needs its own literal key in the attribute, the getter and the setter.
        /// </summary>
        [FieldValidationAttribute("Cash Year 1 Period 12 Activity", IgnoreNewDefaultValue=true)]
        [SqlProperty("CashYear1Period12Activity", PropertyAccess.None)]
        public double CashYear1Period12Activity
        {
            get
            {
                return this.GetPropertyValue<double>("CashYear1Period12Activity");
            }
            set
            {
                this.SetPropertyValue<double>(value, "CashYear1Period12Activity");
            }
        }
        #endregion
    }
}
