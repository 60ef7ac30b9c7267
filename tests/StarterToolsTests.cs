/*
 * Checks StarterTools.ParseOptions by calling it with small argument arrays and asserting on the
 * StarterOptions it returns. The cases cover switch aliases, how the profile name is chosen, data
 * paths under the user's folders, the full DMS path, the error when that path is absent, and Java
 * parameters after a bare --. Most cases pass --dmsBasePath dms because parsing throws without it.
 */
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using ClientLib;
using Xunit;

namespace ClientLib.Tests
{
    public class StarterToolsTests
    {
        [Fact]
        public void SwitchesIncludeAliasAndTrailingOption()
        {
            // --disableUpdateCheck sets DisableUpdate as an alias. --debugJavaRemote, the last
            // element with nothing after it, still sets its flag.
            StarterOptions options = StarterTools.ParseOptions(new[] { "--disableUpdateCheck", "--dmsBasePath", "dms", "--debugJavaRemote" });
            Assert.True(options.DisableUpdate);
            Assert.True(options.DebugJavaRemote);
            Assert.False(options.WaitForInstallerLock);

            options = StarterTools.ParseOptions(new[] { "--waitForInstallerLock", "--disableUpdate", "--dmsBasePath", "dms" });
            Assert.True(options.WaitForInstallerLock);
            Assert.True(options.DisableUpdate);
        }

        [Theory]
        [InlineData("--profileName", "demo", "demo")]
        [InlineData("--clientBasePath", "clients/second", "second")]
        [InlineData("--unused", "x", "default")]
        public void ProfileNameFromOptionBasePathOrDefault(string option, string value, string expected)
        {
            Assert.Equal(expected, StarterTools.ParseOptions(new[] { option, value, "--dmsBasePath", "dms" }).ProfileName);
        }

        [Fact]
        public void DefaultProfileWhenLauncherSitsBelowRoot()
        {
            // A copy of the library directly in the temp folder, one level below the root.
            string copy = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dll");
            File.Copy(typeof(StarterTools).Assembly.Location, copy);
            object options;
            try
            {
                // A separate load context yields a second copy of the library with its own
                // location. Its types differ from the compiled-in ones, so the method is found and
                // called by reflection.
                Assembly loaded = new AssemblyLoadContext(null).LoadFromAssemblyPath(copy);
                options = loaded.GetType("ClientLib.StarterTools").GetMethod("ParseOptions").Invoke(null, new object[] { new[] { "--dmsBasePath", "dms" } });
            }
            finally
            {
                File.Delete(copy);
            }
            // ProfileName is read by reflection because the returned object belongs to the copy's
            // load context, and a cast to StarterOptions would fail.
            Assert.Equal("default", options.GetType().GetProperty("ProfileName").GetValue(options));
        }

        [Fact]
        public void DataPathsBuiltFromProfile()
        {
            StarterOptions options = StarterTools.ParseOptions(new[] { "--profileName", "demo", "--dmsBasePath", "dms" });
            Assert.Equal("demo", Path.GetFileName(options.RoamingPath));
            // Two GetDirectoryName steps mean the profile folder sits exactly one folder below the
            // roaming data folder. The same holds for the local one.
            Assert.Equal(ClientUtils.GetAppdataPath(), Path.GetDirectoryName(Path.GetDirectoryName(options.RoamingPath)));
            Assert.Equal("demo", Path.GetFileName(options.LocalPath));
            Assert.Equal(ClientUtils.GetLocalAppdatePath(), Path.GetDirectoryName(Path.GetDirectoryName(options.LocalPath)));
        }

        [Fact]
        public void DmsBasePathMadeFull()
        {
            Assert.Equal(Path.GetFullPath("dms"), StarterTools.ParseOptions(new[] { "--dmsBasePath", "dms" }).DmsBasePath);
        }

        [Fact]
        public void MissingDmsBasePathWithoutLicenceIsRefused()
        {
            StarterException e = Assert.Throws<StarterException>(() => StarterTools.ParseOptions(new[] { "--profileName", "demo" }));
            Assert.Contains(GlobalParameter.PARAM_DMS_BASE_PATH, e.Message);
        }

        [Fact]
        public void JavaParametersCollectedAfterBareDashes()
        {
            // Everything after the bare -- passes through unchanged, even a known switch, so
            // DisableUpdate stays false. Without -- the list stays null, not empty.
            StarterOptions options = StarterTools.ParseOptions(new[] { "--dmsBasePath", "dms", "--", "-Xmx512m", "--disableUpdate" });
            Assert.Equal(new[] { "-Xmx512m", "--disableUpdate" }, options.JavaParameters);
            Assert.False(options.DisableUpdate);
            Assert.Null(StarterTools.ParseOptions(new[] { "--dmsBasePath", "dms" }).JavaParameters);
        }
    }
}
