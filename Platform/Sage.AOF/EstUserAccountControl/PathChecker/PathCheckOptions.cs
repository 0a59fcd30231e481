using Sage.ComCallableWrappers;

namespace Sage.EstUserAccountControl.PathChecker
{
    /// <summary>
    /// The checks <see cref="EstimatingPathChecker.CheckPath"/> runs.
    /// </summary>
    public class PathCheckOptions
    {
        /// <summary>The checks.</summary>
        public PathCheckFlags Options { get; set; }

        /// <summary>Clears the checks.</summary>
        public void ResetOptions()
        {
            Options = PathCheckFlags.None;
        }
    }
}
