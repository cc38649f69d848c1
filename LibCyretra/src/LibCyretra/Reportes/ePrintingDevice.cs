namespace LibCyretra.Reportes {
   /// <summary>
   /// Where a report goes: the preview window (Monitor, also called Screen), the printer, or a file.
   /// </summary>
   public enum ePrintingDevice {
      Monitor = 0,
      Printer = 1,
      DiskDevice = 2,
      Screen = Monitor
   }
}
