using System;

namespace LibCyretra.Reportes {
   /// <summary>
   /// A special variable of a planilla's printing format, written there as RECORD.FIELD(n): the
   /// record (kept as written), the field (upper case) and the array position n (0 when not
   /// given). A form's translator sets its Content, the text that prints.
   /// </summary>
   public class LibObSpecialVar {
      private string mRecordName;
      private string mFieldName;
      private int mArrayPosition;
      private string mContent = "";

      public LibObSpecialVar(string initRecordName, string initFieldName, int initArrayPosition) {
         mRecordName = initRecordName;
         mFieldName = initFieldName.ToUpper();
         mArrayPosition = initArrayPosition;
      }

      public string RecordName {
         get { return mRecordName; }
      }

      public string FieldName {
         get { return mFieldName; }
      }

      /// <summary>One-based: a box of an array, or a row of a detail.</summary>
      public int ArrayPosition {
         get { return mArrayPosition; }
      }

      public string Content {
         get { return mContent; }
      }

      public void SetContentString(string valValue) {
         mContent = valValue ?? "";
      }

      public void SetContentString(char valValue) {
         mContent = valValue.ToString();
      }

      public void SetContentNumeric(int valValue) {
         mContent = valValue.ToString();
      }

      public void SetContentNumeric(decimal valValue) {
         SetContentNumeric(valValue, false);
      }

      /// <summary>Two decimals with the group separator; a negative value goes in parentheses when valNegativeInParentheses.</summary>
      public void SetContentNumeric(decimal valValue, bool valNegativeInParentheses) {
         if (valValue < 0 && valNegativeInParentheses) {
            mContent = "(" + (-valValue).ToString("N2") + ")";
         } else {
            mContent = valValue.ToString("N2");
         }
      }

      public void SetContentDate(DateTime valValue) {
         mContent = valValue.ToString("dd/MM/yyyy");
      }

      /// <summary>A marked box: "X" when true.</summary>
      public void SetContentBoolean(bool valValue) {
         mContent = valValue ? "X" : "";
      }

      public void SetContentEnum(string valValue) {
         SetContentString(valValue);
      }

      public void SetContentArray(string valValue, int valLength) {
         SetContentArray(valValue, valLength, true);
      }

      /// <summary>
      /// valValue in valLength boxes (cut or filled with blanks on the right). With
      /// valBoxByPosition a positive ArrayPosition picks its one box; otherwise (or when the
      /// position names a detail row) the content is every box.
      /// </summary>
      public void SetContentArray(string valValue, int valLength, bool valBoxByPosition) {
         string vBoxes = (valValue ?? "").PadRight(valLength).Substring(0, valLength);
         if (valBoxByPosition && mArrayPosition > 0 && mArrayPosition <= valLength) {
            mContent = vBoxes.Substring(mArrayPosition - 1, 1);
         } else {
            mContent = vBoxes;
         }
      }
   }
}
