/* Stand-in for the Aatrix registration library (Registration.dll). No registration service is reachable here,
   so it always refuses: it holds no registration codes, accepts none, registers no one and grants no category
   or filing option. Functions that answer with text give none. */
#include <stdio.h>

#define REFUSED -2

int Initialize(const char *appPath, const char *vendorCode) { return 0; }
int GetFirstRegCode(char **code) { *code = 0; return 0; }
int GetNextRegCode(char **code) { *code = 0; return 0; }
int GetRegCodeInfo(const char *code, const char *ein, const char *vendor, void *info) { return 0; }
int AddRegCode(const char *code) { return REFUSED; }
int RemoveRegCode(const char *code) { return 0; }
int RemoveAllRegistrationCodes(void) { return 0; }
int HasValidRegCode(const char *ein) { return 0; }
int HasUserRegistered(void) { return 0; }
int SetMasterEin(const char *ein) { return REFUSED; }
int GetMasterEin(char **ein) { *ein = 0; return 0; }
int IsCategoryRegistered(const char *ein, const char *vendor, int category, const char *state, int year, int month) { return 0; }
int IsPrintFilingOption(const char *ein, const char *vendor, int year, int month) { return 0; }
int IsEfileFilingOption(const char *ein, const char *vendor, int year, int month) { return 0; }
int GetCategoryName(int category, char **name) { *name = 0; return 0; }
const char *ConvertRegCode(const char *oldKey, const char *ein, const char *vendor) { return 0; }
int SetVirtualDate(int year, int month) { return 0; }
int GetVirtualDate(int *year, int *month) { *year = 0; *month = 0; return 0; }
int GetRegCatStates(const char *ein, const char *vendor, char **buffer, int size) { *buffer = 0; return 0; }
int RegisterUser(void *userInfo) { return REFUSED; }
int RegisterUserEx(void *userInfo, void *regCode) { return REFUSED; }

int GetErrorMessage(int code, char *message)
{
    snprintf(message, 1000, "%s", code == 0 ? "No registration codes: registration is refused (no registration service is reachable)."
        : "Registration is refused (no registration service is reachable).");
    return 1;
}
