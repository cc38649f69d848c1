using LibCyretra.DefGen;

namespace LibCyretra.Base {
   public partial class LibText {
      public static string DefiniteArticle(eGender valGender) {
         return valGender == eGender.Female ? "la" : "el";
      }

      /// <summary>Separator of the items of a list kept in one string (split back with LibString.Split).</summary>
      public static string StandardSeparator() {
         return "|";
      }

      /// <summary>valList with valElement added after valSeparator; an empty list or element adds no separator.</summary>
      public static string AddElementToList(string valList, string valElement, string valSeparator) {
         if (Len(valList) == 0) {
            return valElement ?? "";
         }
         return Len(valElement) == 0 ? valList : valList + valSeparator + valElement;
      }

      /// <summary>A run of valNumberOfSpaces blanks (none for zero or less).</summary>
      public static string NSpaces(int valNumberOfSpaces) {
         return new string(' ', System.Math.Max(valNumberOfSpaces, 0));
      }

      /// <summary>The prefix of a list line, as LibMsg lists them.</summary>
      public static string Bullet() {
         return LibMsg.Bullet();
      }

      /// <summary>The text left justified in valLength characters: padded with spaces, or cut.</summary>
      public static string LeftJustStr(string valText, int valLength) {
         string vText = valText ?? "";
         return vText.Length > valLength ? vText.Substring(0, valLength) : vText.PadRight(valLength);
      }

      public static string CleanSpacesToBothSides(string valText) {
         return (valText ?? "").Trim();
      }
   }
}
