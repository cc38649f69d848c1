/*
 * Maps the user table to fields, with SetValuesWithDataSet and SetDataSetWithValues moving values
 * between the current row and the properties. SearchByUserName finds a user by name and loads the
 * found row as the current record. Passwords are kept only as hashes: HashOfPassword turns them
 * into 64 hex digits, and Login compares that result with the stored value. InsertDefaultRecords
 * seeds a supervisor whose password is the hash of the empty string.
 */
using System;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using LibDb;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace LibCyretra.CommonModules {
   /// <summary>The program's users: name, status (active or not, stored in its one-character form), password
   /// (stored as its hash) and whether the user is a supervisor (granted every action).</summary>
   public partial class LibGUserNavigator : LibBaseNavigator {
      private string mUserName;
      private string mStatus;
      private string mPassword;
      private bool mIsSuperviser;

      /// <summary>
      /// Cut by LibString.Mid to fit the VarChar(10) width of the column.
      /// </summary>
      public string UserName { get { return mUserName; } set { mUserName = LibString.Mid(value, 0, 10); } }
      public string Status { get { return mStatus; } set { mStatus = value; } }

      public string Password { get { return mPassword; } set { mPassword = value; } }
      public bool IsSuperviser { get { return mIsSuperviser; } set { mIsSuperviser = value; } }

      public string GetFN_UserName() { return "UserName"; }
      public string GetFN_Status() { return "Status"; }

      public override string MessageName() { return "Usuario"; }
      public override string ClassName() { return "LibGUserNavigator"; }
      public override string GetTableName() { return GetTablePrefix() + "GUser"; }
      public override string PrimaryKeyFields() { return GetFN_UserName(); }

      /// <summary>
      /// Defaults for a new row: active, not a supervisor, and the hash of the empty string as
      /// password, stamped with the current user and today's date.
      /// </summary>
      public override void ClrRecord() {
         UserName = "";
         Status = LibConvert.EnumToDbValue(LibGeneralCyretraEnum.eStatus.Activo);
         Password = HashOfPassword("");
         IsSuperviser = false;
         NombreOperador = LibCurrentUser.UserName;
         FechaUltimaModificacion = LibDate.Today();
      }

      public override bool RecordWasModifiedByCurrentUser() {
         return FieldIsNullOrDifferentTo(GetFN_UserName(), UserName) || FieldIsNullOrDifferentTo(GetFN_Status(), Status)
            || FieldIsNullOrDifferentTo("Password", Password) || FieldIsNullOrDifferentTo("IsSuperviser", IsSuperviser);
      }

      public override void SetDataSetWithValues(eAccionSR valAction) {
         mDataRow[GetFN_UserName()] = UserName;
         mDataRow[GetFN_Status()] = Status;
         mDataRow["Password"] = Password;
         // Stored in its one-character form through LibConvert.BoolToSN and read back with
         // SNToBool.
         mDataRow["IsSuperviser"] = LibConvert.BoolToSN(IsSuperviser);
         mDataRow[GetFN_NombreOperador()] = NombreOperador;
         mDataRow[GetFN_FechaUltimaModificacion()] = FechaUltimaModificacion;
      }

      /// <summary>
      /// Each column is read only if present, so a dataset holding only some columns, such as the
      /// UserName-only query in UserNames, still loads.
      /// </summary>
      public override void SetValuesWithDataSet() {
         if (mDataRow == null) {
            return;
         }
         if (ColumnInTable(GetFN_UserName())) { UserName = LibConvert.ToStr(mDataRow[GetFN_UserName()]); }
         if (ColumnInTable(GetFN_Status())) { Status = LibConvert.ToStr(mDataRow[GetFN_Status()]); }
         if (ColumnInTable("Password")) { Password = LibConvert.ToStr(mDataRow["Password"]); }
         if (ColumnInTable("IsSuperviser")) { IsSuperviser = LibConvert.SNToBool(LibConvert.ToStr(mDataRow["IsSuperviser"])); }
         if (ColumnInTable(GetFN_NombreOperador())) { NombreOperador = LibConvert.ToStr(mDataRow[GetFN_NombreOperador()]); }
         if (ColumnInTable(GetFN_FechaUltimaModificacion())) { FechaUltimaModificacion = LibConvert.ToDate(mDataRow[GetFN_FechaUltimaModificacion()]); }
      }

      /// <summary>
      /// Password is 64 characters wide, the length of HashOfPassword's output.
      /// </summary>
      public override string SQLCreateTable() {
         return Sql.CreateTable(GetTableName()) + " (" + GetFN_UserName() + Sql.VarCharTypeForDb(10) + " NOT NULL, "
            + GetFN_Status() + Sql.CharTypeForDb(1) + " NOT NULL, Password" + Sql.VarCharTypeForDb(64) + ", IsSuperviser" + Sql.CharTypeForDb(1) + ", "
            + GetFN_NombreOperador() + Sql.VarCharTypeForDb(10) + ", "
            + GetFN_FechaUltimaModificacion() + Sql.DateTypeForDb() + ", " + GetFN_TimeStamp() + Sql.TimeStampTypeForDb() + ")";
      }

      /// <summary>The supervisor every new database starts with (no password until changed).</summary>
      public const string DefaultSuperviser = "JEFE";

      /// <summary>
      /// Computes SHA-256 of the UTF-8 bytes and writes it as hex with BitConverter's dashes
      /// removed: 32 bytes give 64 characters. A null password hashes like the empty string.
      /// </summary>
      public static string HashOfPassword(string valPassword) {
         using (SHA256 vSha = SHA256.Create()) {
            return BitConverter.ToString(vSha.ComputeHash(Encoding.UTF8.GetBytes(valPassword ?? ""))).Replace("-", "");
         }
      }

      /// <summary>
      /// Inserts DefaultSuperviser as a supervisor with ClrRecord's defaults, so it is active and
      /// holds the empty password's hash; the insert's message is not read.
      /// </summary>
      public override void InsertDefaultRecords() {
         string vMessage;
         InitAndFillDataSet(eAccionSR.Insertar, Sql.SqlValueWithAnd("", GetFN_UserName(), DefaultSuperviser));
         ClrRecord();
         UserName = DefaultSuperviser;
         IsSuperviser = true;
         InsertRecord(out vMessage);
      }

      public bool SearchByUserName(string valUserName) {
         // Trims and upper-cases the name, matching how the add form enters it; the result tells
         // whether a row was found.
         return SearchByFieldString(GetFN_UserName(), LibString.UCase(LibString.Trim(valUserName)), true);
      }

      /// <summary>
      /// A user is active only when Status equals the database form of eStatus.Activo; any other
      /// Status reads as inactive.
      /// </summary>
      public bool IsActive {
         get { return Status == LibConvert.EnumToDbValue(LibGeneralCyretraEnum.eStatus.Activo); }
         set { Status = LibConvert.EnumToDbValue(value ? LibGeneralCyretraEnum.eStatus.Activo : 1); }
      }

      /// <summary>True when the user exists, is active and the password is its own; the user then becomes the current one.</summary>
      public bool Login(string valUserName, string valPassword, out string outMessage) {
         outMessage = "";
         // An unknown user and a wrong password get the same message. The active check comes
         // after, so only someone with the right password learns the user is inactive.
         if (!SearchByUserName(valUserName) || HashOfPassword(valPassword) != Password) {
            outMessage = "Usuario o contraseña incorrectos.";
            return false;
         }
         if (!IsActive) {
            outMessage = "El usuario " + UserName + " está inactivo.";
            return false;
         }
         // Only a full success changes LibCurrentUser, whose name then stamps records and whose
         // supervisor flag bypasses the grant checks in HasAccessTo.
         LibCurrentUser.UserName = UserName;
         LibCurrentUser.IsSuperviser = IsSuperviser;
         return true;
      }

      /// <summary>
      /// Queries only the UserName column, reads it as column 0 of each row and returns the names
      /// sorted; an empty table gives an empty list.
      /// </summary>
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
