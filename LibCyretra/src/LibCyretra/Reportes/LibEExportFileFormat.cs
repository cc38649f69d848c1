/*
 * Gives the display text of each eExportFileFormat value for LibEnum. PDF is the only value with a
 * text and also the last value, and any other number yields "".
 */
using LibCyretra.Base;

namespace LibCyretra.Reportes {
   public class LibEExportFileFormat : LibEnum {
      public override string Name() { return "ExportFileFormat"; }

      public override string ToString(int valEnumValue) {
         switch ((eExportFileFormat)valEnumValue) {
            case eExportFileFormat.PDF: return "PDF";
            default: return "";
         }
      }

      public override int LastEnum() { return (int)eExportFileFormat.PDF; }
   }
}
