using System;

namespace Sage.ComCallableWrappers
{
    /// <summary>
    /// The checks a path must pass.
    /// </summary>
    [Flags]
    public enum PathCheckFlags
    {
        /// <summary>No check.</summary>
        None = 0,
        /// <summary>The path is on a local drive, not a network share.</summary>
        Local = 1,
        /// <summary>The path is a folder the user can write data to.</summary>
        UserData = 2,
    }
}
