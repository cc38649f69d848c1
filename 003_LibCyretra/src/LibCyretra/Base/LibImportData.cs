using System.Data;

namespace LibCyretra.Base {
   /// <summary>Reading the fields of a line of an imported or installed file.</summary>
   public static partial class LibImportData {
      /// <summary>The field's text, "" when the line has no such field; refExists tells whether it had.</summary>
      public static string ReadFieldValue(DataRow valRow, string valFieldName, ref bool refExists) {
         refExists = valRow.Table.Columns.Contains(valFieldName);
         return refExists ? LibConvert.ToStr(valRow[valFieldName]).Trim() : "";
      }

      public static int ToInt(string valValue) {
         return LibConvert.ToInt(valValue);
      }

      /// <summary>The files write amounts with a point for decimals ("0.00"), whatever the machine's culture.</summary>
      public static decimal ToDec(string valValue) {
         decimal vResult;
         return decimal.TryParse(valValue, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out vResult) ? vResult : 0;
      }
   }
}
