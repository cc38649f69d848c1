/*
 * Applies a shared look and behaviour to Windows Forms controls through static helpers: turning
 * Enter into a focus move, disabling or enabling controls with matching colours, setting focus and
 * reading or writing clipboard text. DisableControl and EnableControl each recurse through Panel,
 * GroupBox and TabControl children, so one call on a container reaches every nested control.
 * Controls are recognised by their exact runtime type name rather than with "is", so a subclass of
 * a listed control falls to the default branch. Types not referenced by this assembly, such as the
 * Syncfusion grids, are matched the same way.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LibCyretra.Base;
using System.Reflection;

namespace LibCyretra.Base {
   public partial class LibBaseApi {
      #region constructores

      protected LibBaseApi() {
      }

      #endregion //constructores

      private static DateTime mDateForClearDtpCtrl = new DateTime(1900, 1, 1);

      #region teclado

      /// <summary>
      /// Compares the full runtime type name, so only these four exact types return true and
      /// derived controls return false.
      /// </summary>
      private static bool ControlIsInputType(Control refControl) {
         string vlControlTypeFullName;
         bool result = false;
         vlControlTypeFullName = refControl.GetType().ToString();

         if (vlControlTypeFullName == "System.Windows.Forms.TextBox" ||
            vlControlTypeFullName == "System.Windows.Forms.ComboBox" ||
            vlControlTypeFullName == "System.Windows.Forms.CheckBox" ||
            vlControlTypeFullName == "System.Windows.Forms.DateTimePicker") {
            result = true;
         }
         return result;
      }

      /// <summary>
      /// Returns true only when Return was pressed on a form that has controls, so the caller can
      /// tell whether the key was turned into a focus move.
      /// </summary>
      public static bool EnterLikeTab(Form refForm, object valSender, Keys valEventArgs) {
         bool result = false;
         if (refForm.Controls.Count > 0) {
            if (valEventArgs == Keys.Return) {
               result = true;
               Control vlControl = refForm.ActiveControl;
               // Moves forward to the next tab stop, looking into nested containers and wrapping
               // from the last control back to the first, like Tab.
               refForm.SelectNextControl(vlControl, true, true, true, true);
            }
         }
         return result;
      }


      #endregion //teclado

      #region manejo de controls

      /// <summary>
      /// A container itself is left as it is, and only its children are disabled; labels are never
      /// changed.
      /// </summary>
      public static void DisableControl(Control valControl) {
         if (ControlIsStandardContainer(valControl)) {
            DisableAllControls(valControl.Controls);
            return;
         }
         if (valControl.GetType().ToString() != "System.Windows.Forms.Label") {
            string vlControlType = valControl.GetType().ToString();
            // Every other control is disabled first, and some cases below turn Enabled back on so
            // they keep working but read-only.
            valControl.Enabled = false;
            switch (vlControlType) {
               case "System.Windows.Forms.TextBox":
                  valControl.Enabled = true;
                  // A TextBox stays enabled but has ReadOnly set through reflection, with a silver
                  // background to show it cannot be edited.
                  valControl.GetType().GetProperty("ReadOnly").SetValue(valControl, true, null);
                  valControl.ForeColor = System.Drawing.Color.Black;
                  valControl.BackColor = System.Drawing.Color.Silver;
                  break;
               case "System.Windows.Forms.Button":
                  valControl.ForeColor = System.Drawing.Color.Black;
                  valControl.BackColor = System.Drawing.Color.Silver;
                  break;
               case "System.Windows.Forms.CheckBox":
                  valControl.ForeColor = System.Drawing.Color.Navy;
                  break;
               case "System.Windows.Forms.TreeView":
                  valControl.Enabled = true;
                  valControl.ForeColor = System.Drawing.Color.Black;
                  valControl.BackColor = System.Drawing.Color.Silver;
                  break;
               // Matched by name, so this works without a compile-time reference to the grid type;
               // ReadOnly is set through reflection for the same reason.
               case "Syncfusion.Windows.Forms.Grid.GridControl":
                  valControl.Enabled = true;
                  valControl.GetType().GetProperty("ReadOnly").SetValue(valControl, true, null);
                  break;
               default:
                  valControl.ForeColor = System.Drawing.Color.Black;
                  break;
            }
         }
      }

      private static void DisableAllControls(Control.ControlCollection refControls) {
         foreach (Control vlControl in refControls) {
            // Labels, DataGrid and GridDataBoundGrid children are skipped, so they keep their
            // current state when the container is disabled; nested containers recurse through
            // DisableControl.
            if (!(vlControl is Label) && (vlControl.GetType().ToString() != "Syncfusion.Windows.Forms.Grid.GridDataBoundGrid") && !(vlControl is DataGrid)) {
               DisableControl(vlControl);
            }
         }
      }

      private static bool ControlIsStandardContainer(Control valControl) {
         if (valControl is Panel || valControl is GroupBox || valControl is TabControl) {
            return true;
         }
         return false;
      }

      private static void EnableAllControls(Control.ControlCollection refControls) {
         foreach (Control vlControl in refControls) {
            EnableControl(vlControl);
         }
      }

      /// <summary>
      /// Unlike DisableControl, this also sets Enabled on the container itself, and
      /// EnableAllControls does not skip labels or grids.
      /// </summary>
      public static void EnableControl(Control valControl) {
         valControl.Enabled = true;
         if (ControlIsStandardContainer(valControl)) {
            EnableAllControls(valControl.Controls);
            return;
         }
         string vlControlType = valControl.GetType().ToString();
         switch (vlControlType) {
            case "System.Windows.Forms.TextBox":
               valControl.Enabled = true;
               // Undoes what DisableControl did to a TextBox: ReadOnly is cleared and the
               // background goes back to white.
               valControl.GetType().GetProperty("ReadOnly").SetValue(valControl, false, null);
               valControl.ForeColor = System.Drawing.Color.Black;
               valControl.BackColor = System.Drawing.Color.White;
               break;
            case "System.Windows.Forms.Button":
               valControl.BackColor = System.Drawing.Color.WhiteSmoke;
               break;
            case "System.Windows.Forms.CheckBox":
               valControl.ForeColor = System.Drawing.Color.Navy;
               break;
            case "System.Windows.Forms.TreeView":
               valControl.ForeColor = System.Drawing.Color.Black;
               valControl.BackColor = System.Drawing.Color.White;
               break;
            case "Syncfusion.Windows.Forms.Grid.GridControl":
               valControl.Enabled = true;
               valControl.GetType().GetProperty("ReadOnly").SetValue(valControl, false, null);
               break;
            default:
               break;
         }
      }

      public static void EnableControl(Control valControl, bool valEnabled) {
         if (valEnabled) {
            EnableControl(valControl);
         } else {
            DisableControl(valControl);
         }
      }

      /// <summary>
      /// If the form has no active control yet, the target becomes the active control; otherwise
      /// Focus() is called. Any exception is swallowed, leaving focus unchanged.
      /// </summary>
      public static void SetFocus(Form refForm, Control refCtrl) {
         try {
            if (refForm.ActiveControl == null) {
               refForm.ActiveControl = refCtrl;
            } else {
               refCtrl.Focus();
            }
         } catch {
         }
      }

      public static void SetClipboardText(string valText) {
         try {
            // Passing true keeps the text on the clipboard after the application exits; clipboard
            // errors are ignored.
            Clipboard.SetDataObject(valText, true);
         } catch { }
      }

      /// <summary>
      /// Returns "" when the clipboard holds no text or cannot be read, because the null result or
      /// the failure throws inside the try.
      /// </summary>
      public static string GetClipboardText() {
         string vlResult = "";
         try {
            vlResult = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
         } catch { }
         return vlResult;
      }
      #endregion //manejo de controls

      #region  manejo de background image

      public static void LoadStretchedBackgroundImageForForm(Form refForm, string valFileNameOfTheImage, int valHeigthOfStatusBarIfHasOne, bool valShowMsgIfFileNotExists) {
      }

      #endregion // manejo de background image

      #region manejo especiales para controles

      /// <summary>
      /// The colour is set after EnableControl, so it replaces the WhiteSmoke that EnableControl
      /// gives buttons; when disabling, DisableControl's colours stay.
      /// </summary>
      public static void EnableSpecialButton(Control valControl, bool valEnabled, Color valBackColor) {
         EnableControl(valControl, valEnabled);
         if (valEnabled) {
            valControl.BackColor = valBackColor;
         }
      }
      #endregion //manejo especiales para controles
   }
}
