/*
 * Wraps a native registration library that is loaded by path at run time. The constructor switches
 * the process's current directory to the library's folder and loads Registration.dll there;
 * Dispose restores the directory and frees the library. Each public method looks up one export by
 * name, turns its address into a matching private delegate, calls it, and turns the native result
 * into a return value or an AatrixRegException. Integer error codes are turned into text through
 * the library's own GetErrorMessage export.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace VelraZo.AatrixIntegration
{
    /// <summary>
    /// Holds a library handle and a changed current directory until Dispose runs, and it has no
    /// finalizer. Use it in a using block; skipping Dispose leaves the whole process working in the
    /// library's folder.
    /// </summary>
    public class Registration :
        IDisposable
    {
        #region CTOR

        public Registration(string AatrixAppDirectory)
        {
            try
            {
                // An empty argument skips the directory change, and the load path then becomes
                // "\Registration.dll", the root of the current drive.
                if (AatrixAppDirectory != string.Empty)
                {
                    // Set to the Aatrix application directory. To be set back on dispose.
                    _originalDirectory = Directory.GetCurrentDirectory();
                    // The old directory is saved before switching so that Dispose, and LoadLibrary
                    // on failure, can switch back.
                    Directory.SetCurrentDirectory(AatrixAppDirectory);
                }
                // Errors already wrapped by LoadLibrary are wrapped again here, so a failed load
                // reads "Aatrix Registration (construction) - Aatrix Registration (LoadLibrary) -
                // Could not load registration dll".
                LoadLibrary(AatrixAppDirectory + "\\Registration.dll");
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (construction) - " + ex.Message);
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Restores the directory before freeing the library. An exception from either step is
        /// swallowed, so Dispose never throws and a failed restore leaves no trace.
        /// </summary>
        public void Dispose()
        {
            try
            {
                //Test to see if the directory path has been changed (constructor)
                if (_originalDirectory != string.Empty)
                {
                    //Set this back to what it was previously
                    Directory.SetCurrentDirectory(_originalDirectory);
                }
                RegCodeDll.FreeLibrary(_pDll);
            }
            catch
            {
            }
        }

        #endregion

        #region AAtrix Registration Function declarations

        /// <summary>
        /// Only this delegate names StdCall explicitly; the others use the platform default
        /// (Winapi). Each signature must match its native export exactly, in parameter order and
        /// types, or the call reads the wrong arguments.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int mInitialize(string lpszAppPath, string lpszVendorCode);

        /// <summary>
        /// bool results are marshaled as 4-byte Win32 BOOL values, where any nonzero value reads as
        /// true.
        /// </summary>
        private delegate bool mGetFirstRegCode(out string lpszRegCode);

        private delegate bool mGetNextRegCode(out string lpszRegCode);

        /// <summary>
        /// The native side fills the struct through an out pointer, so UserRegCode's field order
        /// has to match the native layout.
        /// </summary>
        private delegate bool mGetRegCodeInfo(string lpszRegCode, string lpszEin, string lpszVendorCode, out UserRegCode pUSerReg);

        private delegate int mAddRegCode(string lpszRegCode);

        private delegate bool mRemoveRegCode(string lpszRegCode);

        private delegate bool mRemoveAllRegistrationCodes();

        private delegate int mHasValidRegCode(string lpszEin);

        private delegate bool mHasUserRegistered();

        private delegate int mSetMasterEin(string lpszEin);

        private delegate bool mGetMasterEin(out string lpszEin);

        /// <summary>
        /// The category is passed as the numeric value of CategoryEnum, so its members must keep
        /// the values the native side expects.
        /// </summary>
        private delegate bool mIsCategoryRegistered(string lpszEin, string lpszVendorCode, CategoryEnum nCategory, string lpszState, int nYear, int nMonth);

        private delegate bool mIsPrintFilingOption(string lpszEin, string lpszVendorCode, int nYear, int nMonth);

        private delegate bool mIsEfileFilingOption(string lpszEin, string lpszVendorCode, int nYear, int nMonth);

        private delegate bool mGetCategoryName(CategoryEnum nCategory, out string lpszCategoryName);

        private delegate string mConvertRegCode(string lpszOldKey, string lpszEin, string lpszVendorCode);

        private delegate bool mSetVirtualDate(int nYear, int nMonth);

        /// <summary>
        /// Both outputs are written by the native side through pointers to the caller's ints.
        /// </summary>
        private delegate bool mGetVirtualDate(out int pYear, out int pMonth);

        private delegate bool mGetRegCatStates(string lpszEin, string lpszVendorCode, out string lpszBuff, int nBuffSize);

        private delegate int mRegisterUser(UserInfo pUserInfo);

        private delegate int mRegisterUserEx(ref UserInfo pUserInfo, ref UserRegCode pUserRegCode);

        /// <summary>
        /// The caller supplies a StringBuilder; its capacity is the buffer the native function
        /// writes the message into.
        /// </summary>
        private delegate bool mGetErrorMessage(int nErrorCode, StringBuilder lpszErrMsg);

        #endregion

        #region Methods

        public void Initialize(string settingsPath, string vendorCode)
        {
            try
            {
                // The export is looked up on every call rather than cached. If the lookup yields
                // IntPtr.Zero, GetDelegateForFunctionPointer throws ArgumentNullException, which
                // the catch wraps like any other failure.
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "Initialize");
                mInitialize CallableFunc = (mInitialize)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mInitialize));
                int retVal = CallableFunc(settingsPath, vendorCode);
                if (retVal <= 0) // Returns the number of registration codes if successful, otherwise 0 (or -1 if the settings file is not found)
                {
                    // This exception is caught by the catch below and rewrapped, so a -1 result
                    // reaches the caller as "Aatrix Registration (Initialize) - " followed by the
                    // library's text for -1. The other int-returning methods follow the same
                    // pattern with their own label.
                    throw new AatrixRegException(GetErrorMessage(retVal));
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (Initialize) - " + ex.Message);
            }
        }

        public UserRegCode GetRegCodeInfo(string registrationCode, string Ein, string vendorCode)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetRegCodeInfo");
                mGetRegCodeInfo CallableFunc = (mGetRegCodeInfo)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetRegCodeInfo));
                UserRegCode u = new UserRegCode();
                if (CallableFunc(registrationCode, Ein, vendorCode, out u))
                {
                    return u;
                }
                else
                {
                    // A false result returns a default struct with every number zero and every
                    // char '\0', so callers cannot tell a failed lookup from a code whose fields
                    // are all zero.
                    return new UserRegCode();
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (GetRegCodeInfo) - " + ex.Message);
            }
        }

        public void AddRegCode(string registrationCode)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "AddRegCode");
                mAddRegCode CallableFunc = (mAddRegCode)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mAddRegCode));
                int retVal = CallableFunc(registrationCode);
                if (retVal <= 0) // Returns a unique identifier (greater than 0) for the registration code. If error, returns an error code less than or equal to 0.
                {
                    // Because of the rewrap, the library's text for the code gains the
                    // "(AddRegCode)" label prefix.
                    throw new AatrixRegException(GetErrorMessage(retVal));
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (AddRegCode) - " + ex.Message);
            }
        }

        public void RemoveRegCode(string registrationCode)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "RemoveRegCode");
                mRemoveRegCode CallableFunc = (mRemoveRegCode)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mRemoveRegCode));
                bool bSuccess = CallableFunc(registrationCode); // Returns true if the registration was successfully removed.
                // A false result becomes an exception naming the code, and the catch then prefixes
                // it with the method label.
                if (!bSuccess)
                {
                    throw new AatrixRegException("Unable to remove registration code " + registrationCode);
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (RemoveRegCode) - " + ex.Message);
            }
        }

        public void RemoveAllRegistrationCodes()
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "RemoveAllRegistrationCodes");
                mRemoveAllRegistrationCodes CallableFunc = (mRemoveAllRegistrationCodes)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mRemoveAllRegistrationCodes));
                // A false result throws a fixed message; the library is not asked for error text
                // here.
                bool bSuccess = CallableFunc();
                if (!bSuccess)
                {
                    throw new AatrixRegException("Unable to remove all registration codes");
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (RemoveAllRegistrationCodes) - " + ex.Message);
            }
        }

        public string GetFirstRegCode()
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetFirstRegCode");
                mGetFirstRegCode CallableFunc = (mGetFirstRegCode)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetFirstRegCode));
                string sValue = string.Empty;
                // A false result returns string.Empty, so an empty string is how callers learn
                // that no code was returned.
                if (CallableFunc(out sValue))
                {
                    return sValue;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (GetFirstRegCode) - " + ex.Message);
            }
        }

        public string GetNextRegCode()
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetNextRegCode");
                mGetNextRegCode CallableFunc = (mGetNextRegCode)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetNextRegCode));
                string sValue = string.Empty;
                if (CallableFunc(out sValue))
                {
                    return sValue;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (GetNextRegCode) - " + ex.Message);
            }
        }

        public void SetMasterEin(string ein)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "SetMasterEin");
                mSetMasterEin CallableFunc = (mSetMasterEin)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mSetMasterEin));
                // Only the sign of the result matters here; a positive count is discarded.
                int retVal = CallableFunc(ein);
                if (retVal <= 0) // Returns the number of tax documents setup for the given EIN. If error, returns an error code less than or equal to 0.
                {
                    throw new AatrixRegException(GetErrorMessage(retVal));
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (SetMasterEIN) - " + ex.Message);
            }
        }

        public string GetMasterEin()
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetMasterEin");
                mGetMasterEin CallableFunc = (mGetMasterEin)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetMasterEin));
                string sValue = string.Empty;
                if (CallableFunc(out sValue))
                {
                    return sValue;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (GetMasterEIN) - " + ex.Message);
            }
        }

        public bool HasUserRegistered()
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "HasUserRegistered");
                mHasUserRegistered CallableFunc = (mHasUserRegistered)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mHasUserRegistered));
                // Unlike the int-returning calls, false here is a normal answer and raises no
                // exception.
                return CallableFunc(); // Returns true if the user has been registered; else returns false.
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (HasUserRegistered) - " + ex.Message);
            }
        }

        public bool HasValidRegCode(string ein)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "HasValidRegCode");
                mHasValidRegCode CallableFunc = (mHasValidRegCode)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mHasValidRegCode));
                int retVal = CallableFunc(ein); // Returns 1 is the PEO selected for the EIN has a valid registration code; else returns 0, or -1 if no PEO has been selected for the EIN.
                // Only 1 counts as valid. Both 0 and -1 map to false, so the two cases cannot be
                // told apart from this result.
                return (retVal == 1);
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (HasValidRegCode) - " + ex.Message);
            }
        }

        public bool IsCategoryRegistered(string ein, string vendorCode, CategoryEnum cCategory, string state, int year, int month)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "IsCategoryRegistered");
                mIsCategoryRegistered CallableFunc = (mIsCategoryRegistered)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mIsCategoryRegistered));

                // The native bool is returned as it is; false is an answer, not an error, and only
                // lookup or marshaling failures throw.
                return CallableFunc(ein, vendorCode, cCategory, state, year, month);

            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (IsCategoryRegistered) - " + ex.Message);
            }
        }

        public bool IsPrintFilingOption(string ein, string vendorCode, int year, int month)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "IsPrintFilingOption");
                mIsPrintFilingOption CallableFunc = (mIsPrintFilingOption)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mIsPrintFilingOption));
                return CallableFunc(ein, vendorCode, year, month);
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (IsPrintFilingOption) - " + ex.Message);
            }
        }

        public bool IsEfileFilingOption(string ein, string vendorCode, int year, int month)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "IsEfileFilingOption");
                mIsEfileFilingOption CallableFunc = (mIsEfileFilingOption)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mIsEfileFilingOption));
                return CallableFunc(ein, vendorCode, year, month);
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (IsEfileFilingOption) - " + ex.Message);
            }
        }

        public string GetCategoryName(CategoryEnum category)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetCategoryName");
                mGetCategoryName CallableFunc = (mGetCategoryName)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetCategoryName));
                string sValue = string.Empty;
                if (CallableFunc(category, out sValue))
                {
                    return sValue;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (GetCategoryName) - " + ex.Message);
            }
        }

        public string ConvertRegCode(string oldKey, string ein, string vendorCode)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "ConvertRegCode");
                mConvertRegCode CallableFunc = (mConvertRegCode)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mConvertRegCode));
                // The converted code comes straight from the native string return with no success
                // check, so only lookup or marshaling failures throw.
                return CallableFunc(oldKey, ein, vendorCode); // Returns the converted registration code.
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (ConvertRegCode) - " + ex.Message);
            }
        }

        public void SetVirtualDate(int year, int month)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "SetVirtualDate");
                mSetVirtualDate CallableFunc = (mSetVirtualDate)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mSetVirtualDate));
                bool bSuccess = CallableFunc(year, month); // Returns true if successful.
                // A false result throws "Unable to set the date", which the catch prefixes with
                // the method label.
                if (!bSuccess)
                {
                    throw new AatrixRegException("Unable to set the date");
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (SetVirtualDate) - " + ex.Message);
            }
        }

        public void GetVirtualDate(out int year, out int month)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetVirtualDate");
                mGetVirtualDate CallableFunc = (mGetVirtualDate)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetVirtualDate));
                // The out values are written by the native call before the result is checked, then
                // forced to 0 and 0 on failure so callers never see partial values.
                bool bSuccess = CallableFunc(out year, out month);
                if (!bSuccess)
                {
                    year = 0;
                    month = 0;
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (GetVirtualDate) - " + ex.Message);
            }
        }

        public string GetRegCatStates(string ein, string vendorCode, int bufferSize)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetRegCatStates");
                mGetRegCatStates CallableFunc = (mGetRegCatStates)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetRegCatStates));
                string sValue = string.Empty;
                bool bSuccess = CallableFunc(ein, vendorCode, out sValue, 256);
                // A false result returns string.Empty rather than throwing.
                if (bSuccess)
                {
                    return sValue;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (GetRegCatStates) - " + ex.Message);
            }
        }

        public void RegisterUser(UserInfo userInfo)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "RegisterUser");
                mRegisterUser CallableFunc = (mRegisterUser)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mRegisterUser));
                int retVal = CallableFunc(userInfo);
                if (retVal <= 0) // Returns the reserved key for the registration code. If error, returns an error code less than or equal to 0.
                {
                    throw new AatrixRegException(GetErrorMessage(retVal));
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (RegisterUser) - " + ex.Message);
            }
        }

        public void RegisterUserEx(UserInfo userInfo, UserRegCode userRegCode)
        {
            try
            {
                IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "RegisterUserEx");
                mRegisterUserEx CallableFunc = (mRegisterUserEx)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mRegisterUserEx));
                int retVal = CallableFunc(ref userInfo, ref userRegCode);
                if (retVal <= 0)
                {
                    throw new AatrixRegException(GetErrorMessage(retVal));
                }
            }
            catch (Exception ex)
            {
                // The wrapped message names the company and the EIN taken from userInfo, so
                // failures for different companies can be told apart.
                throw new AatrixRegException("Aatrix Registration (RegisterUserEx, " + userInfo.CompanyName + ", " + userInfo.Ein + ") - " + ex.Message);
            }
        }

        #endregion
        #region private methods

        private void LoadLibrary(string regDllPath)
        {
            try
            {
                _pDll = RegCodeDll.LoadLibrary(regDllPath);
                // A zero handle means the load failed. The directory is put back before throwing
                // because the constructor's exception leaves no object on which Dispose could run.
                if (_pDll == IntPtr.Zero)
                {
                    //Set to original directory so nothing is changed
                    if (_originalDirectory != string.Empty)
                    {
                        Directory.SetCurrentDirectory(_originalDirectory);
                    }
                    throw new AatrixRegException("Could not load registration dll");
                }
            }
            catch (Exception ex)
            {
                throw new AatrixRegException("Aatrix Registration (LoadLibrary) - " + ex.Message);
            }
        }

        /// <summary>
        /// Called only from inside other methods' try blocks, so its own failures are wrapped by
        /// the caller's catch. A false return yields an empty message, which leaves only the method
        /// label in the final text.
        /// </summary>
        private string GetErrorMessage(int errorCode)
        {
            IntPtr pFunc = RegCodeDll.GetProcAddress(_pDll, "GetErrorMessage");
            mGetErrorMessage CallableFunc = (mGetErrorMessage)Marshal.GetDelegateForFunctionPointer(pFunc, typeof(mGetErrorMessage));
            // The 1000-character capacity is the buffer size handed to the native function.
            StringBuilder sValue = new StringBuilder(1000);
            if (CallableFunc(errorCode, sValue))
            {
                return sValue.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion


        /// <summary>
        /// Stays IntPtr.Zero until LoadLibrary succeeds; every method passes this handle to the
        /// export lookup.
        /// </summary>
        private IntPtr _pDll = IntPtr.Zero;

        /// <summary>
        /// Stays string.Empty when the constructor skipped the directory change, which is how
        /// Dispose and LoadLibrary know whether to restore it.
        /// </summary>
        private string _originalDirectory = string.Empty;
    }

    /// <summary>
    /// Sequential layout keeps the auto-properties' backing fields in declaration order, so the
    /// order below must mirror the native structure exactly. Reordering or inserting a property
    /// shifts every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct UserRegCode
    {
        public int Month { get; set; }
        public int Year { get; set; }
        public char State1 { get; set; }
        public char State2 { get; set; }
        public char State3 { get; set; }
        /// <summary>
        /// CompanyTier and EmployeeTier are enums and marshal as their underlying integer values.
        /// </summary>
        public CompanyTierEnum CompanyTier { get; set; }

        public EmployeeTierEnum EmployeeTier { get; set; }

        public int FileOptPrint { get; set; }

        public int FileOptEfile { get; set; }

        public int CatFederal { get; set; }

        public int CatState { get; set; }

        public int CatSalesTax { get; set; }

        public int CatIncomeTax { get; set; }

        public int CatHumanResources { get; set; }

        public int CatCafeteriaFlex { get; set; }

        public int CatPension { get; set; }

        public int CatW2 { get; set; }

        public int Cat1099 { get; set; }

        public int PlainPaper { get; set; }

        /// <summary>
        /// The five Reserved fields are unused here but must stay so that the struct size keeps
        /// matching the native one.
        /// </summary>
        public int Reserved1 { get; set; }

        public int Reserved2 { get; set; }

        public int Reserved3 { get; set; }

        public int Reserved4 { get; set; }

        public int Reserved5 { get; set; }
    }

    #region exception class

    /// <summary>
    /// Message is overridden to return the stored text, and no inner exception is kept. When
    /// Registration rewraps an error, only the text of the original failure survives.
    /// </summary>
    public class AatrixRegException :
       Exception
    {
        public AatrixRegException(string errMessage)
        {
            this.errMessage = errMessage;
        }

        public override string Message
        {
            get { return errMessage; }
        }

        private string errMessage;
    }

    #endregion
}
