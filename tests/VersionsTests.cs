/*
 * Round-trips a Versions object through DataContractJsonSerializer. JSON holding javaClient and
 * java is read into the object's fields, and then written back. The output must contain both
 * members with the same string values.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using ClientLib;
using Xunit;

namespace ClientLib.Tests
{
    public class VersionsTests
    {
        [Fact]
        public void ReadAndWrittenAsJson()
        {
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(Versions));
            Versions versions = (Versions)serializer.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes("{\"javaClient\":\"1.2\",\"java\":\"17\"}")));
            Assert.Equal("1.2", versions.javaClient);
            Assert.Equal("17", versions.java);

            MemoryStream written = new MemoryStream();
            serializer.WriteObject(written, versions);
            // ToArray takes the whole written buffer, whatever the stream's position after
            // writing.
            string json = Encoding.UTF8.GetString(written.ToArray());
            Assert.Contains("\"javaClient\":\"1.2\"", json);
            Assert.Contains("\"java\":\"17\"", json);
        }
    }
}
