/*
 * Parses the process arguments into start options and prints each of them on its own line. A
 * StarterException from parsing is reported by printing its message and returning 1; otherwise a
 * tools object is built from the parsed data folders and the method returns 0.
 */
using System;
using ClientLib;

namespace Example
{
    /// <summary>
    /// Parses its own command line as the launcher would and prints the options.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            StarterOptions options;
            // Only StarterException is caught, so the user sees its message and the caller gets
            // exit code 1.
            try
            {
                options = StarterTools.ParseOptions(args);
            }
            catch (StarterException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }

            StarterTools tools = new StarterTools(new Logger(), options.RoamingPath, options.LocalPath);
            Console.WriteLine("DisableUpdate: " + options.DisableUpdate);
            Console.WriteLine("WaitForInstallerLock: " + options.WaitForInstallerLock);
            Console.WriteLine("DebugJavaRemote: " + options.DebugJavaRemote);
            Console.WriteLine("ProfileName: " + options.ProfileName);
            Console.WriteLine("RoamingPath: " + options.RoamingPath);
            Console.WriteLine("LocalPath: " + options.LocalPath);
            Console.WriteLine("DmsBasePath: " + options.DmsBasePath);
            // JavaParameters stays null when no bare -- was given, so null prints as an empty
            // string instead of reaching string.Join, which throws on a null array.
            Console.WriteLine("JavaParameters: " + (options.JavaParameters == null ? "" : string.Join(" ", options.JavaParameters)));
            return 0;
        }
    }
}
