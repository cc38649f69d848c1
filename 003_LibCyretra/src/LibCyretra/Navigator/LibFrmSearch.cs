using System.Windows.Forms;

namespace LibCyretra.Navigator {
   /// <summary>
   /// The search window that lists a navigator's rows (the navigators' GL_* members receive it).
   /// Only the type is declared here; its window belongs to the forms framework.
   /// </summary>
   public partial class LibFrmSearch : Form {
   }
}
