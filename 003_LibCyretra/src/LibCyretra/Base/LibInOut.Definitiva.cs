namespace LibCyretra.Base {
   public partial class LibInOut {
      /// <summary>
      /// A typed date that reads as a date the database can store; with valRewrite the text is written back
      /// as dd/MM/yyyy.
      /// </summary>
      public static bool IsInputDate(ref string refText, bool valShowMessage, bool valRewrite) {
         if (!LibDate.IsValidTextForDate(refText, valShowMessage)) {
            return false;
         }
         System.DateTime vDate = LibConvert.ToDate(refText);
         if (valRewrite) {
            refText = LibConvert.ToStr(vDate, "dd/MM/yyyy");
         }
         return IsInputDate(vDate, valShowMessage);
      }
   }
}
