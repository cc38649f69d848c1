namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>A message for the programmer (a case not programmed yet); shown only as Programmer shows it.</summary>
      public static void PM(string valMessage) {
         Programmer(valMessage);
      }
   }
}
