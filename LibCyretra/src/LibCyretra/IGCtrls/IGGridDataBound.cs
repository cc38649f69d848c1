using Syncfusion.Windows.Forms.Grid;

namespace LibCyretra.IGCtrls {
   /// <summary>The library's data-bound grid control.</summary>
   public class IGGridDataBound : GridDataBoundGrid {
   }
}
