// Scaffold: the catalog menus linked into this project (Tests.csproj) take Der's menu bar, clsMenuBar,
// which is not written yet (it needs LibMenuBase's library menus). Only their Create methods name it;
// the tests run their Execute methods. Delete this file when clsMenuBar joins Der.csproj.
using System.Windows.Forms;

public class clsMenuBar {
   public ToolStripMenuItem AddMenu(string valText, bool valIsEnabled, bool valIsVisible) { return null; }
   public ToolStripMenuItem AddMenu(string valText, bool valIsEnabled, bool valIsVisible, int valHotKeyPos) { return null; }
   public void AddSubMenu(ToolStripMenuItem refParent, string valText, bool valIsEnabled, bool valIsVisible) { }
   public void AddSubMenu(ToolStripMenuItem refParent, string valText, bool valIsEnabled, bool valIsVisible, int valHotKeyPos) { }
   public void AddSeparator(ToolStripMenuItem refParent, bool valIsVisible) { }
}
