using System;

namespace LibCyretra.Base {
   public partial class LibConvert {
      /// <summary>yyyyMMdd, so that names holding dates sort by date.</summary>
      public static string DateToKeyOrder(DateTime valDate) {
         return valDate.ToString("yyyyMMdd");
      }
   }
}
