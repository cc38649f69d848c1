using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibBaseApi {
      /// <summary>Moves the bar one unit and repaints it at once (the caller keeps the UI thread busy).</summary>
      public static void AddProgress(ProgressBar refProgressBar) {
         refProgressBar.Increment(1);
         refProgressBar.Refresh();
      }
   }
}
