using System.Collections.Generic;

namespace ClientLib
{
    /// <summary>
    /// Options of the client start, as parsed by <see cref="StarterTools.ParseOptions"/>.
    /// </summary>
    public class StarterOptions
    {
        public bool DisableUpdate { get; set; }
        public bool WaitForInstallerLock { get; set; }
        public bool DebugJavaRemote { get; set; }
        public string ProfileName { get; set; }
        public string RoamingPath { get; set; }
        public string LocalPath { get; set; }
        public string DmsBasePath { get; set; }
        public List<string> JavaParameters { get; set; }
    }
}
