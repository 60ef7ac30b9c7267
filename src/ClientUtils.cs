/*
 * Returns the user's roaming and local application-data folders and the folder holding the
 * executing assembly. The starter tests compare profile data paths against the first two.
 */
using System;
using System.IO;
using System.Reflection;

namespace ClientLib
{
    /// <summary>
    /// Folders of the user and of this library.
    /// </summary>
    public static class ClientUtils
    {
        public static string GetAppdataPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }

        public static string GetLocalAppdatePath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        }

        public static DirectoryInfo GetAssemblyLocation()
        {
            return new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
        }
    }
}
