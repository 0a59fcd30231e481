/*
 * Registers seven installations (two below 19.12, one whose folder is an empty temp directory, one
 * with an empty path and one not named by a number), then checks which versions the proxy lists
 * and which it lets be selected.
 */
using System;
using System.IO;
using Sage.Estimating.ProjectManagementInterfaceProxy;
using Xunit;

namespace Estimating.Tests
{
    /// <summary>
    /// The installed versions 016 reads from the registry.
    /// </summary>
    public class VersionTests
    {
        [Fact]
        public void Versions_AreThoseFrom19_12_WithAFolderHoldingThePlugIn()
        {
            string installed = AppDomain.CurrentDomain.BaseDirectory;
            string empty = Path.Combine(Path.GetTempPath(), "EstimatingTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            EstimatingInstallation.Register(
                new[] { "19.11", installed }, new[] { "19.12", installed }, new[] { "18.20", installed }, new[] { "20.1", installed },
                new[] { "21.0", empty }, new[] { "22.0", string.Empty }, new[] { "latest", installed });
            try
            {
                PJInterfaceProxy proxy = new PJInterfaceProxy();

                Assert.Equal(new[] { "19.12", "20.1" }, proxy.Versions);
                Assert.True(proxy.SelectVersion("20.1"));
                // 21.0 can't be selected because its folder is empty, and the failed call also
                // leaves no selection, so the 20.1 chosen just before is gone.
                Assert.False(proxy.SelectVersion("21.0"));
                Assert.Empty(proxy.SelectedVersion);
            }
            finally
            {
                EstimatingInstallation.RegisterOne();
            }
        }
    }
}
