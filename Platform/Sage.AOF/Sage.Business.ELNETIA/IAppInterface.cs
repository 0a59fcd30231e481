namespace Sage.Business.ELNETIA
{
    /// <summary>
    /// The interface of one application to another: the source sends its entries to the target.
    /// </summary>
    public interface IAppInterface
    {
        /// <summary>The application that sends (e.g. "PR").</summary>
        string SourceApplication { get; }

        /// <summary>The application that receives (e.g. "GL").</summary>
        string TargetApplication { get; }
    }
}
