namespace LibCyretra.Reportes {
   /// <summary>
   /// Which sheets of the model a definitive planilla prints: Primera only the first sheet; Propia
   /// all the sheets the model has (the first, then the second after the pause).
   /// </summary>
   public enum eHojaDeLaPlanilla {
      Primera = 0,
      Propia
   }
}
