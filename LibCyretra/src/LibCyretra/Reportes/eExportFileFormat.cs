namespace LibCyretra.Reportes {
   /// <summary>
   /// The file formats a report sent to the disk device is written in.
   /// </summary>
   public enum eExportFileFormat {
      PDF = 0
   }
}
