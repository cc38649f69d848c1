namespace LibCyretra.Base {
   /// <summary>
   /// The generic report prints a text file line by line (LibLibraryRpt.PrintGenericTextFile).
   /// </summary>
   public class LibARGenericReport {
      /// <summary>
      /// Starts a line that is a title; the report prints it without the mark.
      /// </summary>
      public static string MarkOfTitle {
         get {
            return "#T#";
         }
      }
   }
}
