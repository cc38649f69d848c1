using System;
using System.Globalization;
using System.Text;
using LibCyretra.Base;

namespace LibDb {
   /// <summary>
   /// Builds SQL text for the SQLite engine behind Db: column types, literals, where-clause pieces
   /// and the expressions the reports and upgrade steps ask for. Dates are kept as text
   /// "yyyy-MM-dd HH:mm:ss", so date literals and stored dates compare as text and through
   /// julianday().
   /// </summary>
   public static class Sql {
      internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

      public static string CreateTable(string valTableName) { return "CREATE TABLE " + valTableName; }
      public static string VarCharTypeForDb(int valLength) { return " VARCHAR(" + valLength + ")"; }
      public static string CharTypeForDb(int valLength) { return " CHAR(" + valLength + ")"; }
      public static string DecimalTypeForDb(int valPrecision, int valScale) { return " DECIMAL(" + valPrecision + "," + valScale + ")"; }
      public static string NumericTypeForDb(int valPrecision, int valScale) { return " NUMERIC(" + valPrecision + "," + valScale + ")"; }
      public static string DateTypeForDb() { return " DATETIME"; }
      /// <summary>Row version column: the engine keeps its default, the navigators never write it.</summary>
      public static string TimeStampTypeForDb() { return " INTEGER DEFAULT 0"; }

      public static string ToSqlValue(string valValue) { return "'" + (valValue ?? "").Replace("'", "''") + "'"; }
      public static string ToSqlValue(DateTime valValue) { return "'" + valValue.ToString(DateFormat, CultureInfo.InvariantCulture) + "'"; }
      public static string ToSqlValue(int valValue) { return valValue.ToString(CultureInfo.InvariantCulture); }
      public static string ToSqlValue(decimal valValue) { return valValue.ToString(CultureInfo.InvariantCulture); }

      /// <summary>A clause the caller already begins with WHERE is kept as it is.</summary>
      public static string WhereSql(string valWhere) {
         if (valWhere != null && valWhere.TrimStart().StartsWith("WHERE ", StringComparison.OrdinalIgnoreCase)) {
            return " " + valWhere.TrimStart();
         }
         return LibString.Len(valWhere, true) == 0 ? "" : " WHERE " + valWhere;
      }

      private static string AddWithAnd(string valWhere, string valCondition) {
         return LibString.Len(valWhere, true) == 0 ? valCondition : valWhere + " AND " + valCondition;
      }

      public static string SqlValueWithAnd(string valWhere, string valFieldName, string valValue) {
         return AddWithAnd(valWhere, valFieldName + " = " + ToSqlValue(valValue));
      }

      /// <summary>With valUseLike the value matches as a prefix (LIKE 'value%').</summary>
      public static string SqlValueWithAnd(string valWhere, string valFieldName, string valValue, bool valUseLike) {
         if (!valUseLike) {
            return SqlValueWithAnd(valWhere, valFieldName, valValue);
         }
         return AddWithAnd(valWhere, valFieldName + " LIKE " + ToSqlValue((valValue ?? "") + "%"));
      }

      public static string SqlIntValueWithAnd(string valWhere, string valFieldName, int valValue) {
         return AddWithAnd(valWhere, valFieldName + " = " + ToSqlValue(valValue));
      }

      public static string SqlDateValueWithAnd(string valWhere, string valFieldName, DateTime valValue) {
         return AddWithAnd(valWhere, valFieldName + " = " + ToSqlValue(valValue));
      }

      public static string SqlDateValueBetween(string valWhere, string valFieldName, DateTime valFrom, DateTime valTo) {
         return AddWithAnd(valWhere, valFieldName + " BETWEEN " + ToSqlValue(valFrom) + " AND " + ToSqlValue(valTo));
      }

      /// <summary>valFormat is the stored date format (Db.DateFormatInSqlServer); valOperator is the comparison, e.g. " &lt;= ".</summary>
      public static string SqlDateValueWithOperators(string valWhere, string valFieldName, DateTime valValue, string valFormat, string valTableAlias, string valOperator) {
         string vField = LibString.Len(valTableAlias, true) == 0 ? valFieldName : valTableAlias + "." + valFieldName;
         return AddWithAnd(valWhere, vField + valOperator + "'" + valValue.ToString(valFormat, CultureInfo.InvariantCulture) + "'");
      }

      public static bool SqlExpressionItsAFixedValueDate(string valExpression) {
         DateTime vDate;
         string vText = (valExpression ?? "").Trim().Trim('\'');
         return DateTime.TryParseExact(vText, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out vDate);
      }

      /// <summary>Raises (valPowUp) or lowers the value by 10^valDecimals and truncates it.</summary>
      public static string SqlPowNDecAndTruncValue(string valExpression, int valDecimals, bool valPowUp) {
         string vPow = "1" + new string('0', valDecimals);
         return valPowUp ? "CAST((" + valExpression + ") * " + vPow + " AS INTEGER)" : "(CAST((" + valExpression + ") * " + vPow + " AS INTEGER) / " + vPow + ".0)";
      }

      /// <summary>valIsText is accepted for the callers' form; the three parts are SQL expressions.</summary>
      public static string IIF(string valCondition, string valTrue, string valFalse, bool valIsText) {
         return "(CASE WHEN " + valCondition + " THEN " + valTrue + " ELSE " + valFalse + " END)";
      }

      public static string CaseIf(string[] valConditions, string[] valResults, string valElse) {
         StringBuilder vSql = new StringBuilder("(CASE");
         for (int i = 0; i < valConditions.Length && i < valResults.Length; i++) {
            vSql.Append(" WHEN " + valConditions[i] + " THEN " + valResults[i]);
         }
         if (LibString.Len(valElse, true) > 0) {
            vSql.Append(" ELSE " + valElse);
         }
         return vSql.Append(" END)").ToString();
      }

      /// <summary>Compares valExpression with each value (valOperator) and gives the matching text prompt; valAlias names the column when given.</summary>
      public static string CaseIf(string valExpression, string[] valValues, string[] valPrompts, string valSeparator, string valOperator, string valAlias) {
         string[] vConditions = new string[valValues.Length];
         string[] vResults = new string[valValues.Length];
         for (int i = 0; i < valValues.Length; i++) {
            vConditions[i] = valExpression + " " + valOperator + " " + ToSqlValue(valValues[i]);
            vResults[i] = ToSqlValue(i < valPrompts.Length ? valPrompts[i] : "");
         }
         return CaseIf(vConditions, vResults, "''") + (LibString.Len(valAlias, true) == 0 ? "" : " AS " + valAlias);
      }

      /// <summary>Turns a stored enum value (one character) into the enum's text.</summary>
      public static string CaseForEnum(string valFieldName, LibCollRelatedStrings valItems, string valAlias) {
         string[] vValues = new string[valItems.Count];
         string[] vPrompts = new string[valItems.Count];
         for (int i = 0; i < valItems.Count; i++) {
            vValues[i] = valItems[i].DbValue;
            vPrompts[i] = valItems[i].DisplayValue;
         }
         return CaseIf(valFieldName, vValues, vPrompts, ",", "=", valAlias);
      }

      public static string EnumToSqlValue(int valEnumValue) { return ToSqlValue(LibConvert.EnumToDbValue(valEnumValue)); }

      public static string EnumToSqlValue(string valEnumText, LibEnum valInsEnum) { return EnumToSqlValue(valInsEnum.ToInt(valEnumText)); }

      /// <summary>The enum's integer value from its stored one-character form.</summary>
      public static string DbValueToEnum(string valFieldName) { return "(unicode(" + valFieldName + ") - 48)"; }

      public static string CharConcat() { return " || "; }

      public static string ToStr(string valExpression) { return "CAST(" + valExpression + " AS TEXT)"; }

      /// <summary>1-based position of valText in the field, 0 when absent.</summary>
      public static string InStr(string valFieldName, string valText) { return "instr(" + valFieldName + ", " + ToSqlValue(valText) + ")"; }

      /// <summary>valFormat uses dd, MM, yy and yyyy; valAlias names the column when given.</summary>
      public static string Format(string valFieldName, string valFormat, string valAlias) {
         StringBuilder vSql = new StringBuilder();
         for (int i = 0; i < valFormat.Length; ) {
            string vPart;
            if (valFormat.Substring(i).StartsWith("yyyy")) { vPart = "strftime('%Y', " + valFieldName + ")"; i += 4; }
            else if (valFormat.Substring(i).StartsWith("yy")) { vPart = "substr(strftime('%Y', " + valFieldName + "), 3, 2)"; i += 2; }
            else if (valFormat.Substring(i).StartsWith("MM")) { vPart = "strftime('%m', " + valFieldName + ")"; i += 2; }
            else if (valFormat.Substring(i).StartsWith("dd")) { vPart = "strftime('%d', " + valFieldName + ")"; i += 2; }
            else { vPart = ToSqlValue(valFormat.Substring(i, 1)); i++; }
            vSql.Append(vSql.Length == 0 ? vPart : CharConcat() + vPart);
         }
         return LibString.Len(valAlias, true) == 0 ? "(" + vSql + ")" : "(" + vSql + ") AS " + valAlias;
      }

      /// <summary>Difference valStart to valEnd in days ("d"), months ("m"/"mm") or years ("yyyy").</summary>
      public static string DateDiff(string valInterval, string valStart, string valEnd) {
         switch (valInterval.ToLower()) {
            case "m":
            case "mm":
               return "((strftime('%Y', " + valEnd + ") - strftime('%Y', " + valStart + ")) * 12 + strftime('%m', " + valEnd + ") - strftime('%m', " + valStart + "))";
            case "yyyy":
            case "yy":
               return "(strftime('%Y', " + valEnd + ") - strftime('%Y', " + valStart + "))";
            default:
               return "CAST(julianday(" + valEnd + ") - julianday(" + valStart + ") AS INTEGER)";
         }
      }

      public static string DateAdd(string valInterval, int valNumber, string valDate) {
         string vUnit;
         switch (valInterval.ToLower()) {
            case "m":
            case "mm": vUnit = " months"; break;
            case "yyyy":
            case "yy": vUnit = " years"; break;
            default: vUnit = " days"; break;
         }
         return "datetime(" + valDate + ", '" + (valNumber >= 0 ? "+" : "") + valNumber + vUnit + "')";
      }
   }
}
