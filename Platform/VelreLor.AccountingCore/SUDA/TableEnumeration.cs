// The tables of the SQL database (Sage.SUDA.dbo) that attachments can be tied to.
namespace Sage.SUDA.dbo
{
    /// <summary>
    /// A replica table an attachment can be tied to.
    /// </summary>
    public enum TableEnumeration
    {
    }
}
