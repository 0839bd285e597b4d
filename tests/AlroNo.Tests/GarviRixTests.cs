/*
 * Checks DRAMEVAN_ClsIni on a temporary file. Section and key lookups ignore case and drop
 * trailing ; comments, brace lists parse both as strings and as ints from hex or decimal, and
 * Format fills numbered placeholders.
 */
using System.IO;
using GarviRix;
using Xunit;

namespace AlroNo.Tests
{
    public class GarviRixTests
    {
        [Fact]
        public void DramevanIniReadsStringsIntArraysAndFormats()
        {
            string file = Path.Combine(Path.GetTempPath(), "garvirix_" + Path.GetRandomFileName() + ".ini");
            try
            {
                File.WriteAllText(file, "[UI]\nTitle = Device list ; comment\nPids = {0x1F, 32, 0x0100}\nSlot = Slot {0} of {1}\n");
                DRAMEVAN_ClsIni ini = new DRAMEVAN_ClsIni(file);
                Assert.Equal("Device list", ini.GetString("ui", "TITLE"));
                Assert.Equal(new[] { "0x1F", "32", "0x0100" }, ini.GetStringArray("UI", "Pids"));
                Assert.Equal(new[] { 31, 32, 256 }, ini.GetIntArray("UI", "Pids"));
                Assert.Equal("Slot 2 of 4", ini.Format("UI", "Slot", 2, 4));
                // With too few arguments, Format returns text that starts with the quoted pattern
                // instead of throwing.
                Assert.StartsWith("\"Slot {0} of {1}\" ", ini.Format("UI", "Slot", 2));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
