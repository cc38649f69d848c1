/*
 * Writes a protection file in which each property is stored as an encrypted "name=value" line
 * wrapped in padding lines. The constructor empties and opens the file, AddProperty appends one
 * padded record per call, and Close must be called last to release the writer. Padding lines are
 * built from fixed text and control characters plus text encrypted with a random key, so they vary
 * between records.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Encrypt;

namespace LibCyretra.Protection
{
    public class LibProtecFileWriter
    {
        private StreamWriter mProtectStreamWriter;
        LibEncrypt insEncrypt;

        /// <summary>
        /// Constructor que inicializa la propiedad mProtectStreamWriter
        /// </summary>
        public LibProtecFileWriter(string initFileName)
        {
            // The target is deleted and reopened for overwrite, so each instance starts from an
            // empty file, and AutoFlush sends every line to disk as soon as it is written.
            LibIO.DeleteFile(initFileName);
            mProtectStreamWriter = new StreamWriter(initFileName, false, Encoding.Default);
            mProtectStreamWriter.AutoFlush = true;
            insEncrypt = new LibEncrypt();
        }

        public void AddProperty(string valName, string valValue)
        {
            // Nothing is written, and no error is raised, unless the file named by
            // clsDefProg.ProtectFileName exists; when it does, each call adds four lines, with the
            // record as the third.
            if (LibIO.FileExists(clsDefProg.ProtectFileName))
            {
                WriteGBPreInfo();
                // The record always uses key "3", while the padding lines use a random key.
                mProtectStreamWriter.WriteLine(insEncrypt.EncryptText(valName + "=" + valValue, "3"));
                WriteGBPostInfo();
            }
        }

        /// <summary>
        /// Escribe las dos líneas de relleno que preceden a un registro.
        /// </summary>
        private void WriteGBPreInfo()
        {
            String curGB1 = "";
            int intRan = GenerateRandomNumber();
            curGB1 = intRan.ToString();
            mProtectStreamWriter.WriteLine(insEncrypt.EncryptText("BASURAINICIAL", curGB1) + LibString.Char(23) + "~%£áá^`bdfhjƒn" + LibString.Char(12) + LibString.Char(14) + LibString.Char(19) + "í" + LibString.Char(24) + "Ç&" + LibString.Char(6) + LibString.Char(4) + LibString.Char(20) + "-");
            int KaaInt = GenerateRandomNumber();
            curGB1 = KaaInt.ToString();
            mProtectStreamWriter.WriteLine("&ï_y¡ºñ_»rh&-¦-r" + LibString.Char(18) + insEncrypt.EncryptText("BASURAINICIAL", curGB1) + LibString.Char(12) + LibString.Char(12) + LibString.Char(21) + LibString.Char(18) + LibString.Char(16) + "A" + LibString.Char(17) + "&p" + LibString.Char(6) + "&" + LibString.Char(26) + "&/," + LibString.Char(19));
        }

        /// <summary>
        /// Escribe la línea de relleno que sigue a un registro.
        /// </summary>
        private void WriteGBPostInfo()
        {
                int GondolaInt = GenerateRandomNumber();
                string curGB1 = GondolaInt.ToString();
                mProtectStreamWriter.WriteLine("&_r" + LibString.Char(21) + "â6¦¬G" + LibString.Char(12) + LibString.Char(12) + LibString.Char(21) + LibString.Char(21) + LibString.Char(16) + insEncrypt.EncryptText("BASURAFINAL",curGB1) + LibString.Char(17) + "&p" + LibString.Char(6) + "&" + LibString.Char(26) + "&/," + LibString.Char(19));
            
        }

        private int GenerateRandomNumber()
        {
            Random RandomGenerator = new Random();
            // The upper bound is exclusive, so the result is 3, 4 or 5, which the padding methods
            // turn into key text.
            return RandomGenerator.Next(3, 6);
        }

        /// <summary>
        /// Cierra el archivo de protección para escritura y libera todos sus recursos
        /// </summary>
        public void Close()
        {
            // Once the writer is closed, later calls to AddProperty can no longer write to it.
            mProtectStreamWriter.Close();
            mProtectStreamWriter.Dispose();
        }
    }
}
