namespace ClientLib
{
    /// <summary>
    /// Names of the options shared by the starter and the client.
    /// </summary>
    public static class GlobalParameter
    {
        public const string PARAM_PROFILE_NAME = "profileName";
        public const string PARAM_DMS_BASE_PATH = "dmsBasePath";
    }
}
