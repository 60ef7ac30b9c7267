/*
 * Turns command-line arguments into a StarterOptions object holding flags, a profile name, roaming
 * and local data paths and a base path. The arguments are scanned once. A "--name" token opens a
 * parameter, and a following plain token becomes its value. A name left without a value becomes a
 * boolean flag, and a bare "--" sends every later token, unparsed, to the Java parameter list. The
 * profile name comes from an explicit parameter, else a client base path's last folder, else the
 * launcher's location, else a default, and it then selects both data paths.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ClientLib
{
    /// <summary>
    /// Class providing tools to ease the start of the client.
    /// </summary>
    public class StarterTools : AbstractTools
    {
        /// <summary>
        /// Parses the given parameters and constructs an <see cref="StarterOptions"/>
        /// object from it.
        /// </summary>
        /// <param name="args"> the parameters.</param>
        /// <returns> the parsed parameters. </returns>
        public static StarterOptions ParseOptions(string[] args)
        {
            // Stays null unless a bare "--" appears, so JavaParameters may be null.
            List<string> javaParameters = null;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            HashSet<string> booleanParameters = new HashSet<string>();

            string parameterName = "";
            bool isAwaitingValue = false;
            bool isJavaParameter = false;
            foreach (string param in args)
            {
                if (isJavaParameter)
                {
                    javaParameters.Add(param);
                }
                else if (param.StartsWith("--"))
                {
                    // The previous name got no value, so it is recorded as a flag; e.g. "--a --b
                    // x" makes a a flag and gives b the value "x".
                    if (isAwaitingValue)
                        booleanParameters.Add(parameterName);

                    parameterName = param.Substring(2);
                    // A bare "--" yields an empty name and sends all remaining arguments to the
                    // Java list untouched.
                    if (parameterName == "")
                    {
                        javaParameters = new List<string>();
                        isJavaParameter = true;
                    }
                    else
                    {
                        isAwaitingValue = true;
                    }
                }
                else
                {
                    // A plain token with no name before it is stored under the empty key, and a
                    // second plain token overwrites the first, e.g. "--a x y" gives a = "y".
                    isAwaitingValue = false;
                    parameters[parameterName] = param;
                }
            }

            // The last name ended the arguments without a value, so it counts as a flag too.
            if (isAwaitingValue)
            {
                booleanParameters.Add(parameterName);
            }

            // A flag is true only when given without a value; "--x true" stores x as a valued
            // parameter and leaves the flag false.
            StarterOptions options = new StarterOptions()
            {
                DisableUpdate = booleanParameters.Contains(StarterParameter.PARAM_DISBALE_UPDATE)
                || booleanParameters.Contains("disableUpdateCheck"),
                WaitForInstallerLock = booleanParameters.Contains(StarterParameter.PARAM_WAIT_FOR_INSTALLER_LOCK),
                DebugJavaRemote = booleanParameters.Contains(StarterParameter.PARAM_DEBUG_JAVA_REMOTE),
                JavaParameters = javaParameters,
            };

            if (parameters.ContainsKey(GlobalParameter.PARAM_PROFILE_NAME))
            {
                options.ProfileName = parameters[GlobalParameter.PARAM_PROFILE_NAME];
            }
            else if (parameters.ContainsKey("clientBasePath"))
            {
                // Only the last folder name of the given path is used as the profile.
                DirectoryInfo clientBase = new DirectoryInfo(parameters["clientBasePath"]);
                options.ProfileName = clientBase.Name;
            }
            else
            {
                DirectoryInfo commoDataPath = new DirectoryInfo(Path.Combine(ClientUtils.GetAppdataPath(), "Obdalor"));
                DirectoryInfo homePath = ClientUtils.GetAssemblyLocation().Parent;
                // The launcher's parent folder is used as the profile name only when it lies
                // directly under the roaming "Obdalor" folder.
                if (homePath != null && commoDataPath.FullName.Equals(homePath.Parent?.FullName))
                {
                    options.ProfileName = homePath.Name;
                }
                else
                {
                    options.ProfileName = ClientEnvironment.DEFAULT_PROFILE_NAME;
                }
            }

            // Both data paths hang off the chosen profile, so every branch above must have set
            // ProfileName.
            options.RoamingPath = Path.Combine(ClientUtils.GetAppdataPath(), "Obdalor", options.ProfileName);
            options.LocalPath = Path.Combine(ClientUtils.GetLocalAppdatePath(), "Obdalor", options.ProfileName);

            if (parameters.ContainsKey(GlobalParameter.PARAM_DMS_BASE_PATH))
            {
                // A relative value is resolved against the current working directory.
                options.DmsBasePath = Path.GetFullPath(parameters[GlobalParameter.PARAM_DMS_BASE_PATH]);
            }
            else
            {
                string basePath = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                if (basePath.StartsWith("file:///"))
                {
                    basePath = basePath.Substring(8);
                }

                var dirInfo = new DirectoryInfo(Path.GetDirectoryName(basePath));

                // The folder above the assembly's folder becomes the base path if it holds either
                // license file.
                DirectoryInfo parentDir = dirInfo.Parent;

                if (parentDir != null)
                {
                    // we could be sitting in KFZ3000/clientLauncher/
                    if (new FileInfo(Path.Combine(parentDir.FullName, "kfz3000plus.lic")).Exists)
                    {
                        options.DmsBasePath = parentDir.FullName;
                    }
                    else if (new FileInfo(Path.Combine(parentDir.FullName, "kfz3000.lic")).Exists)
                    {
                        options.DmsBasePath = parentDir.FullName;
                    }
                    else
                    {
                        // Neither license file exists, so the base path parameter is reported as
                        // missing.
                        throw new StarterException(string.Format("Obligatorischer Parameter {0} wurde nicht angegeben", GlobalParameter.PARAM_DMS_BASE_PATH));
                    }
                }
                else
                {
                    // The assembly's folder has no parent to search, so the parameter is required.
                    throw new StarterException(string.Format("Obligatorischer Parameter {0} wurde nicht angegeben", GlobalParameter.PARAM_DMS_BASE_PATH));
                }
            }

            return options;
        }

        /// <summary>
        /// Passes the logger and both data paths straight to AbstractTools.
        /// </summary>
        public StarterTools(Logger logger, string roamingPath, string localPath) 
            : base(logger, roamingPath, localPath)
        {
        }
    }
}
