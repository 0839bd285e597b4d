/*
 * Checks that XcIni writes to a temporary ini, reads the values back and lays the file out exactly
 * as expected; the file is deleted even if an assertion fails.
 */
using System.IO;
using xSystem;
using Xunit;

namespace AlroNo.Tests
{
    public class xSystemTests
    {
        [Fact]
        public void XcIniWritesAndReadsBackAnIniFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "xcini_" + Path.GetRandomFileName() + ".ini");
            try
            {
                XcIni.Write(file, "UI", "Title", "Device list");
                XcIni.Write(file, "UI", "Cat", "1");
                // Writing an existing key replaces its value in place and keeps it ahead of Cat.
                XcIni.Write(file, "UI", "Title", "Devices");
                Assert.Equal("Devices", XcIni.GetString(file, "UI", "Title", "x"));
                // Section and key lookups ignore case.
                Assert.Equal("1", XcIni.GetString(file, "ui", "CAT", "x"));
                Assert.Equal("x", XcIni.GetString(file, "UI", "Missing", "x"));
                // Lines end in \n and keys keep the order of their first write.
                Assert.Equal("[UI]\nTitle=Devices\nCat=1\n", System.IO.File.ReadAllText(file));
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
