/*
 * Turns ePrintingDevice values into the texts the user sees (screen, printer, disk) for LibEnum.
 * LastEnum marks DiskDevice as the highest value, and any other number yields "".
 */
using LibCyretra.Base;

namespace LibCyretra.Reportes {
   public class LibEPrintingDevice : LibEnum {
      public override string Name() { return "PrintingDevice"; }

      public override string ToString(int valEnumValue) {
         switch ((ePrintingDevice)valEnumValue) {
            case ePrintingDevice.Monitor: return "Pantalla";
            case ePrintingDevice.Printer: return "Impresora";
            case ePrintingDevice.DiskDevice: return "Disco";
            default: return "";
         }
      }

      public override int LastEnum() { return (int)ePrintingDevice.DiskDevice; }

      /// <summary>
      /// Static shortcut that builds an instance, so a caller holding the enum value gets its text
      /// without creating a LibEPrintingDevice first.
      /// </summary>
      public static string ToString(ePrintingDevice valPrintingDevice) {
         return (new LibEPrintingDevice()).ToString((int)valPrintingDevice);
      }
   }
}
