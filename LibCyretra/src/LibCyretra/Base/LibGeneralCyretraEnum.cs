namespace LibCyretra.Base {
   /// <summary>Values the library's tables share; a user's Status is stored in its one-character form (LibConvert.EnumToDbValue).</summary>
   public class LibGeneralCyretraEnum {
      public static class eStatus {
         public const int Activo = 0;
      }
   }
}
