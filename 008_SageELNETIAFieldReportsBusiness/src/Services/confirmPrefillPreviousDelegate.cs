/*
 * Declares a parameterless delegate type that returns a yes-or-no bool.
 */
using Sage.Business.ELNETIA.AppDataServices;

namespace Sage.ELNETIA.FieldReportsBusiness.Services
{
    public delegate bool confirmPrefillPreviousDelegate();
}
