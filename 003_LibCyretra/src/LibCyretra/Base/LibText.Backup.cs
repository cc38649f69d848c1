using LibCyretra.DefGen;

namespace LibCyretra.Base {
   public partial class LibText {
      public static string DefiniteArticle(eGender valGender) {
         return valGender == eGender.Female ? "la" : "el";
      }
   }
}
