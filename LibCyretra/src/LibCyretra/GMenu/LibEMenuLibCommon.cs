namespace LibCyretra.GMenu {
   /// <summary>The library's own menus, which LibMenuBase builds and handles for every program.</summary>
   public enum eMenuLibCommon { Archivo, BackUp, Usuario }

   /// <summary>The library's tables a user is granted actions on.</summary>
   public enum ENomTablaUtiliSR { Usuario, Respaldo }

   /// <summary>The batch-import menu (its caption is the member's name).</summary>
   public enum EMenuImportLot { Lote }

   public class LibEMenuLibCommon {
      /// <summary>The general menu is the "Menú G" the messages send the user to.</summary>
      public static string ToString(eMenuLibCommon valMenu) {
         switch (valMenu) {
            case eMenuLibCommon.Archivo: return "G";
            case eMenuLibCommon.BackUp: return "Respaldo";
            default: return "Usuario";
         }
      }
   }
}
