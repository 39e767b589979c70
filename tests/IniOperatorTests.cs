/*
 * Tests IniOperator on the fixed program config under the base directory's log folder and on files
 * named by path: values written read back, rewriting replaces one key and keeps the rest, and
 * absent keys or files read as an empty string.
 */
using System;
using System.IO;
using Xunit;

namespace ImageCollection.Tests
{
    public class IniOperatorTests
    {
        [Fact]
        public void ProgramConfigKeepsSettings()
        {
            IniOperator.WritePrivateProfileString1("Camera", "Exposure", "120");
            IniOperator.WritePrivateProfileString1("Camera", "Gain", "3");
            Assert.Equal("120", IniOperator.GetPrivateProfileString1("Camera", "Exposure"));
            Assert.Equal("3", IniOperator.GetPrivateProfileString1("Camera", "Gain"));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "config.ini")));
            Assert.Equal("", IniOperator.GetPrivateProfileString1("Camera", "Never"));
        }

        [Fact]
        public void AnyIniFileReplacesOneKeyAndKeepsTheRest()
        {
            // A fresh GUID name keeps separate runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            IniOperator.WriteINIFile(path, "A", "x", "1");
            IniOperator.WriteINIFile(path, "B", "y", "2");
            // Rewriting A/x must leave section B intact.
            IniOperator.WriteINIFile(path, "A", "x", "3");
            Assert.Equal("3", IniOperator.GetIniParamer(path, "A", "x"));
            Assert.Equal("2", IniOperator.GetIniParamer(path, "B", "y"));
            // Section and key lookups are expected to ignore case.
            Assert.Equal("3", IniOperator.GetIniParamer(path, "a", "X"));
            Assert.Equal("", IniOperator.GetIniParamer(path + ".missing", "A", "x"));
            File.Delete(path);
        }
    }
}
