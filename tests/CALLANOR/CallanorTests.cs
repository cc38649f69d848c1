/*
 * Runs the CALLANOR executable with two arguments, each encrypted by
 * LibCryptography.SymEncryptDES, and checks the effect under HKEY_CLASSES_ROOT. The first argument
 * is the action. The second is its data: a "0\\" prefix, then the key path, then for a write
 * "==value". Action "0" writes the value and "1" removes it. Action "2" names a request file of
 * space-separated encrypted arguments, which is applied and then deleted. Each test adds a random
 * six-hex-character suffix to its key name, so repeated runs never meet an earlier key.
 */
using System;
using System.IO;
using LibCyretra.Encrypt;
using Microsoft.Win32;
using Xunit;

namespace Tests.CALLANOR
{
    /// <summary>CALLANOR's jobs, with the arguments DES-encrypted the way LibPShell encrypts them.</summary>
    public class CallanorTests
    {
        static string Des(string text) { return LibCryptography.SymEncryptDES(text); }

        /// <summary>
        /// Returns null when either the key or the value is missing, because GetValue then gives
        /// null and the string cast passes it through.
        /// </summary>
        static string ReadValue(string key, string name)
        {
            using (RegistryKey k = Registry.ClassesRoot.OpenSubKey(key))
                return k == null ? null : (string)k.GetValue(name);
        }

        [Fact]
        public void SaveThenDeleteValue()
        {
            string key = "CallanorSave" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // Writes Entry under key\Section; the part after "==" becomes the stored string.
            Harness.RunMain("CALLANOR.exe", "CALLANOR.Program", Des("0"), Des("0\\" + key + "\\Section\\Entry==1234-5678"));
            Assert.Equal("1234-5678", ReadValue(key + "\\Section", "Entry"));

            // Action "1" takes the same path without the "==" part and removes the value.
            Harness.RunMain("CALLANOR.exe", "CALLANOR.Program", Des("1"), Des("0\\" + key + "\\Section\\Entry"));
            Assert.Null(ReadValue(key + "\\Section", "Entry"));
        }

        [Fact]
        public void RequestFileIsAppliedAndDeleted()
        {
            string key = "CallanorFile" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string fileName = "REQ" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".16b";
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
            // The file holds the action followed by two write requests, joined by single spaces.
            File.WriteAllText(path, Des("0") + " " + Des("0\\" + key + "\\A\\One==1") + " " + Des("0\\" + key + "\\A\\Two==2"));

            Harness.RunProcess("CALLANOR.exe", Harness.NewFolder("callanor"), Des("2"), Des(fileName));

            Assert.Equal("1", ReadValue(key + "\\A", "One"));
            Assert.Equal("2", ReadValue(key + "\\A", "Two"));
            // After applying the requests, the program has removed the request file.
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void InvalidActionWritesNothing()
        {
            string key = "CallanorBad" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // An action code of 7 must make the program print the invalid-execution message
            // instead of writing the value.
            string output = Harness.RunProcess("CALLANOR.exe", Harness.NewFolder("callanor"), Des("7"), Des("0\\" + key + "\\S\\E==x"));
            Assert.Contains("EJECUCIÓN NO VÁLIDA DEL COMANDO.", output);
            Assert.Null(ReadValue(key + "\\S", "E"));
        }
    }
}
