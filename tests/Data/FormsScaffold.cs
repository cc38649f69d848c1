// Scaffold for the catalog navigators linked into this project (see Tests.csproj): the input forms
// and search helpers they name belong to the forms framework (issue 7). Here they only let the
// navigators compile; none of the data tests reach them. Delete this file when the navigators move
// into Der.csproj.
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;

namespace LibCyretra.Navigator {
   public static class LibSearch {
      public static void AddControlLabel(LibFrmSearch f, string a, bool b, int c, int d) { }
      public static void AddControlString(LibFrmSearch f, string a, int b, int c, int d, int e) { }
      public static void AddControlString(LibFrmSearch f, string a, int b, int c, int d, int e, int g) { }
      public static void AddControlBoolean(LibFrmSearch f, string a, bool b, int c, int d, int e, int g) { }
      public static void AddControlDate(LibFrmSearch f, string a, int b, int c, int d) { }
      public static void AddControlEnum(LibFrmSearch f, string a, LibCollRelatedStrings b, int c, int d, int e, int g) { }
      public static void AddSortOrderComboBox(LibFrmSearch f, LibCollRelatedStrings r) { }
   }
}

public class frmScaffoldInput : Form {
   public bool InitLookAndFeelAndSetValues(eAccionSR a, object n, Form f) { return false; }
}
public class frmPaisInput : frmScaffoldInput { }
public class frmCiiuInput : frmScaffoldInput { }
public class frmMonedaInput : frmScaffoldInput { }
public class frmMonedaLocalInput : frmScaffoldInput { }
namespace Der {
   public class frmIpcInput : frmScaffoldInput { }
}
