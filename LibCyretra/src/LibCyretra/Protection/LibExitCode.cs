namespace LibCyretra.Protection
{
   internal static class LibExitCode
   {
      /// <summary>
      /// Salida por parámetros faltantes
      /// </summary>
      public static int MissingParameters {
         // Exit code for missing parameters.
         get { return 1; }
      }

      /// <summary>
      /// Error inesperado
      /// </summary>
      public static int UnexpectedError {
         // Exit code for an unexpected error.
         get { return -1; }
      }
   }
}
