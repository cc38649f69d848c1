using System.Windows.Forms;
using System;

namespace LibCyretra.Base {
   public partial class LibMsg {
      /// <summary>Shows the message with one button per option and returns the option pressed; outClosed when the window was closed instead.</summary>
      public static string RequestOption(string valTitle, string valMessage, string[] valOptions, out bool outClosed) {
         string vChosen = null;
         using (Form vForm = new Form { Text = valTitle, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false,
                  StartPosition = FormStartPosition.CenterScreen, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink }) {
            FlowLayoutPanel vBody = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            FlowLayoutPanel vButtons = new FlowLayoutPanel { AutoSize = true };
            Label vMessage = new Label { Text = valMessage, AutoSize = true, MaximumSize = new System.Drawing.Size(480, 0) };
            // Mono sizes a wrapping label (and so the window) as one line, leaving the buttons outside: it keeps its wrapped height.
            vMessage.MinimumSize = vMessage.GetPreferredSize(vMessage.MaximumSize);
            vBody.Controls.Add(vMessage);
            foreach (string vOption in valOptions) {
               Button vButton = new Button { Text = vOption, AutoSize = true };
               vButton.Click += delegate { vChosen = vButton.Text; vForm.Close(); };
               vButtons.Controls.Add(vButton);
            }
            vBody.Controls.Add(vButtons);
            vForm.Controls.Add(vBody);
            vForm.ShowDialog();
         }
         outClosed = vChosen == null;
         return vChosen ?? "";
      }

      /// <summary>Tells the programmer that valOld is obsolete and valNew replaces it.</summary>
      public static void Deprecated(string valOld, string valNew) {
         Programmer(valOld + " es obsoleto; use " + valNew + ".");
      }

      public static void Information(string valMessage, string valTitle) {
         GeneralMessage(valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }

      public static void Success(string valMessage) {
         Information(valMessage, "");
      }

      public static void Error(string valMessage) {
         Error(valMessage, "");
      }

      /// <summary>A part of the program not written yet was reached.</summary>
      public static void CodeMissingFor(string valWhat) {
         Warning("Falta programar: " + valWhat);
      }

      /// <summary>A yes/no question; true for yes.</summary>
      public static bool Confirm(IWin32Window refOwner, string valMessage) {
         return YesNoMsg(refOwner, valMessage, "");
      }

        /// <summary>
        /// Set only by the tests (internal, seen by the Tests assembly): answers each message in place
        /// of the message box, which would wait for a user.
        /// </summary>
        internal static Func<string, string, MessageBoxButtons, DialogResult> TestAnswer;

        /// <summary>Message for the programmer.</summary>
        public static void PM(string valMessage)
        {
            Programmer(valMessage);
        }

        /// <summary>The record was not stored: why, in valMessage.</summary>
        public static void ValidationError(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Warning(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Information(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Error(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Success(IWin32Window refOwner, string valMessage)
        {
            Information(refOwner, valMessage, "");
        }

        /// <summary>True only for Yes.</summary>
        public static bool YesNoMsg(IWin32Window refOwner, string valMessage, string valTitle)
        {
            return GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes;
        }

        public static bool YesNoMsg(string valMessage)
        {
            return YesNoMsg(valMessage, "");
        }

        /// <summary>True only for OK.</summary>
        public static bool OkCancelMsg(IWin32Window refOwner, string valMessage, string valTitle)
        {
            return GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.OK;
        }

        public static void ShowRequiredFields(IWin32Window refOwner, string valRequiredFields)
        {
            Warning(refOwner, "Los campos requeridos son: " + valRequiredFields, "Campos Requeridos");
        }

        /// <summary>The record can not be deleted while records of valForeignTable use it.</summary>
        public static void ForeignKeyCanNotBeDeleted(string valTableName, string valForeignTable, LibCyretra.DefGen.eGender valGender)
        {
            Warning("No se puede eliminar " + (valGender == LibCyretra.DefGen.eGender.Female ? "esta " : "este ") + valTableName
                + " porque está siendo usad" + (valGender == LibCyretra.DefGen.eGender.Female ? "a" : "o") + " en " + valForeignTable + ".");
        }

      /// <summary>A notice the user only reads (no question asked).</summary>
      public static void Notification(string valMessage, string valTitle) {
         GeneralMessage(valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }

      public static void Alert(IWin32Window refOwner, string valMessage, string valTitle) {
         GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
      }

      /// <summary>A yes/no question under valTitle; true for yes.</summary>
      public static bool Confirm(IWin32Window refOwner, string valMessage, string valTitle) {
         return YesNoMsg(refOwner, valMessage, valTitle);
      }

      /// <summary>valAction waits until the user has closed every other window.</summary>
      public static void CloseAllWindowsToPerformAction(string valAction) {
         Alert("Debe cerrar todas las ventanas para poder " + valAction + ".", valAction);
      }
   }
}
