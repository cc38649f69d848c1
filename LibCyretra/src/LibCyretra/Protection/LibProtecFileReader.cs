using System;
using System.Collections.Generic;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Encrypt;

namespace LibCyretra.Protection {
   /// <summary>
   /// Reads the verdict the licence tool writes (LibProtecFileWriter): each property is a line
   /// "NAME=value" encrypted with key "3", among filler lines that decrypt to no known name.
   /// </summary>
   public class LibProtecFileReader {
      private static readonly string[] mNames = { "PRODUCTO", "SALIR", "DEMO", "CREDITO", "MULTIUSUARIO", "ESUA", "MASTER", "CARACTERISTICAESPECIAL", "SERIAL", "RUTABDDACCESS" };
      private readonly Dictionary<string, string> mProperties = new Dictionary<string, string>();

      public LibProtecFileReader(string initFileName) {
         LibEncrypt insEncrypt = new LibEncrypt();
         foreach (string vLine in LibIO.ReadFile(initFileName).Split('\n')) {
            string vText = insEncrypt.DecryptText(vLine.TrimEnd('\r'), "3");
            int vPos = vText.IndexOf('=');
            if (vPos > 0 && Array.IndexOf(mNames, vText.Substring(0, vPos)) >= 0) {
               mProperties[vText.Substring(0, vPos)] = vText.Substring(vPos + 1);
            }
         }
      }

      /// <summary>"" when the file does not hold the property.</summary>
      public string GetProperty(string valName) {
         string vValue;
         return mProperties.TryGetValue(valName, out vValue) ? vValue : "";
      }

      /// <summary>
      /// Sets the licence state of LibDefGen from the verdict file and deletes it. False (the program
      /// must end) when there is no verdict for this product or the verdict says to exit.
      /// </summary>
      public static bool ApplyVerdict(string valFileName) {
         LibProtecFileReader vVerdict = new LibProtecFileReader(valFileName);
         LibIO.DeleteFile(valFileName);
         if (vVerdict.GetProperty("PRODUCTO") != LibDefGen.ProgramInfo.ProgramName || LibConvert.SNToBool(vVerdict.GetProperty("SALIR"))) {
            return false;
         }
         LibDefGen.IsDemoProgram = LibConvert.SNToBool(vVerdict.GetProperty("DEMO"));
         LibDefGen.IsCreditProgram = LibConvert.SNToBool(vVerdict.GetProperty("CREDITO"));
         LibDefGen.IsMultiUserVersion = LibConvert.SNToBool(vVerdict.GetProperty("MULTIUSUARIO"));
         LibDefGen.IsAdditionalUser = LibConvert.SNToBool(vVerdict.GetProperty("ESUA"));
         LibDefGen.NameOfComputerMaster = vVerdict.GetProperty("MASTER");
         LibDefGen.ValorDeLaCaracteristicaEspecial = LibConvert.ToInt(vVerdict.GetProperty("CARACTERISTICAESPECIAL"));
         LibDefGen.VersionSerial = vVerdict.GetProperty("SERIAL");
         // RUTABDDACCESS moves an Access database; the database here is SQLite, named by the settings file.
         return true;
      }
   }
}
