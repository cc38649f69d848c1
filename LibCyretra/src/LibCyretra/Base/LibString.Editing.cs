namespace LibCyretra.Base {
   public partial class LibString {
      /// <summary>valText without any occurrence of valCharacter (one character or a sequence such as CRLF).</summary>
      public static string EraseCharacter(string valText, string valCharacter) {
         return string.IsNullOrEmpty(valCharacter) ? (valText ?? "") : (valText ?? "").Replace(valCharacter, "");
      }

      /// <summary>Without blanks at either end; null gives "".</summary>
      public static string Trim(string valText) {
         return valText == null ? "" : valText.Trim();
      }

      public static string[] Split(string valText, string valSeparator) {
         return (valText ?? "").Split(new string[] { valSeparator }, System.StringSplitOptions.None);
      }

      /// <summary>valText with valInsert placed at position valPosition (0 is the start).</summary>
      public static string InsertAt(string valText, string valInsert, int valPosition) {
         return (valText ?? "").Insert(valPosition, valInsert ?? "");
      }

      public static string NCar(char valChar, int valCount) {
         return new string(valChar, valCount);
      }

      public static string Space(int valCount) {
         return new string(' ', valCount);
      }

      /// <summary>Trims the listed characters from the right end only: "12.50" less "0" gives "12.5".</summary>
      public static string CleanFromCharsToRigth(string valText, string valCharsListNoDelimiter) {
         return valText.TrimEnd(valCharsListNoDelimiter.ToCharArray());
      }

        public static int InStr(string valSource, string valTextToSearch, bool valCaseSensitive)
        {
            return InStr(valSource, valTextToSearch, 0, valCaseSensitive);
        }

        /// <summary>Removes every occurrence of valTextToDelete.</summary>
        public static string Delete(string valText, string valTextToDelete, bool valCaseSensitive)
        {
            int vlPos = InStr(valText, valTextToDelete, valCaseSensitive);
            while (vlPos >= 0)
            {
                valText = valText.Remove(vlPos, valTextToDelete.Length);
                vlPos = InStr(valText, valTextToDelete, vlPos, valCaseSensitive);
            }
            return valText;
        }

      public static string Left(string valText, int valLength) {
         return Mid(valText, 0, valLength);
      }

      public static int IndexOf(string valSource, char valCharToSearch) {
         return IndexOf(valSource, valCharToSearch.ToString());
      }

      /// <summary>Compares as S1IsEqualToS2 does, ignoring case (version numbers such as "1.33").</summary>
      public static bool S1IsLessThanS2(string valS1, string valS2) {
         return string.CompareOrdinal(valS1.ToUpper(), valS2.ToUpper()) < 0;
      }
   }
}
