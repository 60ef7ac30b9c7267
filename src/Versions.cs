/*
 * Data contract carrying two serialized version strings: one for javaClient, one for java.
 */
using System.Runtime.Serialization;

namespace ClientLib
{
    [DataContract]
    public class Versions
    {
        [DataMember]
        public string javaClient;

        [DataMember]
        public string java;
    }
}
