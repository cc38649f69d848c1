using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibDb;

namespace LibCyretra.CommonModules {
   public partial class LibGUserNavigator {
      /// <summary>The supervisor every new database starts with (no password until changed).</summary>
      public const string DefaultSuperviser = "JEFE";

      public static string HashOfPassword(string valPassword) {
         using (SHA256 vSha = SHA256.Create()) {
            return BitConverter.ToString(vSha.ComputeHash(Encoding.UTF8.GetBytes(valPassword ?? ""))).Replace("-", "");
         }
      }

      public override void InsertDefaultRecords() {
         string vMessage;
         InitAndFillDataSet(eAccionSR.Insertar, Sql.SqlValueWithAnd("", GetFN_UserName(), DefaultSuperviser));
         ClrRecord();
         UserName = DefaultSuperviser;
         IsSuperviser = true;
         InsertRecord(out vMessage);
      }

      public bool SearchByUserName(string valUserName) {
         return SearchByFieldString(GetFN_UserName(), LibString.UCase(LibString.Trim(valUserName)), true);
      }

      public bool IsActive {
         get { return Status == LibConvert.EnumToDbValue(0); }
         set { Status = LibConvert.EnumToDbValue(value ? 0 : 1); }
      }

      /// <summary>True when the user exists, is active and the password is its own; the user then becomes the current one.</summary>
      public bool Login(string valUserName, string valPassword, out string outMessage) {
         outMessage = "";
         if (!SearchByUserName(valUserName) || HashOfPassword(valPassword) != Password) {
            outMessage = "Usuario o contraseña incorrectos.";
            return false;
         }
         if (!IsActive) {
            outMessage = "El usuario " + UserName + " está inactivo.";
            return false;
         }
         LibCurrentUser.UserName = UserName;
         LibCurrentUser.IsSuperviser = IsSuperviser;
         return true;
      }

      public List<string> UserNames() {
         List<string> vResult = new List<string>();
         InitAndFillDataSet(eAccionSR.Consultar, "", GetFN_UserName());
         foreach (DataRow vRow in mDataSet.Tables[0].Rows) {
            vResult.Add(LibConvert.ToStr(vRow[0]));
         }
         vResult.Sort();
         return vResult;
      }
   }
}
