namespace LibCyretra.Reportes {
   /// <summary>
   /// What a planilla prints: Definitiva prints the model's sheets; the other two print the draft
   /// (the form's FileNameIDDraft).
   /// </summary>
   public enum ePruebaODefinitiva {
      Definitiva = 0,
      PreliminarODevolucion,
      DefinitivaEnBusqueda
   }
}
