namespace LibCyretra.Base {
   public partial class LibText {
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
   }
}
