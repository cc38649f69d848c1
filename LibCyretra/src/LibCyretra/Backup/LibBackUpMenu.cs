/*
 * Runs the three entries of the Respaldo menu by comparing the clicked item's text. The backup
 * window keeps the program's ILibBackupRestore, reading the backup settings from it and passing it
 * to LibRestore for a restore. LibRestore reports its progress into the window's label, progress
 * bar and list, which are registered when the window opens and cleared when it closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.GMenu;
using LibCyretra.Reportes;

namespace LibCyretra.Backup {
   /// <summary>
   /// The Respaldo menu: "A la salida del sistema" opens the backup window (back up now; restore for those allowed to),
   /// Programado tells how to schedule the backup-only run and can do one now, and the restore history shows the log.
   /// </summary>
   public static class LibBackUpMenu {
      /// <summary>
      /// Each text is compared with LibString.S1IsEqualToS2; a text that matches none of the three
      /// does nothing.
      /// </summary>
      public static void Execute(ILibBackupRestore valProgram, string valTextActualMenu) {
         if (LibString.S1IsEqualToS2(valTextActualMenu, LibEAccionSR.ToString(eAccionSR.AlasalidaDelSistema))) {
            using (LibFrmBackUp vForm = new LibFrmBackUp(valProgram)) {
               vForm.ShowDialog(LibDefGen.MainForm);
            }
         } else if (LibString.S1IsEqualToS2(valTextActualMenu, LibEAccionSR.ToString(eAccionSR.Programado))) {
            // The command is the quoted path of the running program, followed by /SOLORESPALDO and
            // /ZIPDIR set to the automatic backups' folder, for the user to schedule in the
            // system.
            string vCommand = "\"" + Application.ExecutablePath + "\" /SOLORESPALDO /ZIPDIR=\"" + LibWorkPaths.AutomaticBackUpDir + "\"";
            if (LibMsg.YesNoMsg("Para respaldar los datos sin abrir el programa, programe en el sistema esta orden:\n\n" + vCommand
                  + "\n\n¿Desea hacer ahora un respaldo programado?", "Respaldo Programado")) {
               // With both folders empty, ExecuteProgrammedBackup writes the zip and its log line
               // to AutomaticBackUpDir and catches its own failure into that log, which is why the
               // message points at the folder instead of saying how it went.
               LibBackUp.ExecuteProgrammedBackup(LibWorkPaths.ProgramDir, "", "", LibDefGen.ProgramInfo.ProgramInitials);
               LibMsg.Information(LibDefGen.MainForm, "El resultado del respaldo está en " + LibWorkPaths.AutomaticBackUpDir, "Respaldo Programado");
            }
         } else if (LibString.S1IsEqualToS2(valTextActualMenu, "Histórico de Restauración")) {
            // With no log file there is nothing to print, and a message is shown instead.
            if (File.Exists(LibRestore.LogPathAndFileName)) {
               LibLibraryRpt.PrintGenericTextFile(ePrintingDevice.Screen, valTextActualMenu, LibRestore.LogPathAndFileName, false, false);
            } else {
               LibMsg.Information(LibDefGen.MainForm, "No se ha hecho ninguna restauración.", valTextActualMenu);
            }
         }
      }

      private class LibFrmBackUp : Form {
         private readonly ILibBackupRestore mProgram;
         /// <summary>
         /// The form sizes itself around this top-down panel, so controls show in the order added:
         /// the two action buttons, the two options, the progress label and bar, the list, then
         /// Salir.
         /// </summary>
         private readonly FlowLayoutPanel mBody = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
         private readonly CheckBox chkOverwriteTables = new CheckBox { Name = "chkOverwriteTables", Text = "Sustituir las tablas comunes por las del respaldo", AutoSize = true };
         private readonly CheckBox chkOverwriteParameters = new CheckBox { Name = "chkOverwriteParameters", Text = "Sustituir los parámetros por los del respaldo", AutoSize = true };
         private readonly Label lblProgress = new Label { Name = "lblProgress", Width = 460, Visible = false };
         private readonly ProgressBar pgbProgress = new ProgressBar { Name = "pgbProgress", Width = 460, Visible = false };
         private readonly ListBox lstInfo = new ListBox { Name = "lstInfo", Width = 460, Height = 120, HorizontalScrollbar = true };

         internal LibFrmBackUp(ILibBackupRestore valProgram) {
            mProgram = valProgram;
            Text = "Respaldo y Restauración";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AddButton("btnRespaldar", "Respaldar...", delegate { BackUp(); });
            // Restoring needs the current user's Restaurar right on Respaldo; without it the
            // restore button and both overwrite options are disabled, while the backup button
            // stays enabled for every user.
            bool vCanRestore = new LibCurrentUser().HasAccessTo(ENomTablaUtiliSR.Respaldo.ToString(), LibECommonProjectActions.ToString(eCommonProjectActions.Restaurar));
            AddButton("btnRestaurar", "Restaurar...", delegate { Restore(); }).Enabled = vCanRestore;
            chkOverwriteTables.Enabled = chkOverwriteParameters.Enabled = vCanRestore;
            mBody.Controls.AddRange(new Control[] { chkOverwriteTables, chkOverwriteParameters, lblProgress, pgbProgress, lstInfo });
            // As CancelButton, Salir also closes the window on Escape.
            CancelButton = AddButton("btnSalir", "Salir", delegate { Close(); });
            Controls.Add(mBody);
            // LibRestore is given these controls to report into; OnClosed hands it nulls again, so
            // the closed window's controls are not passed on.
            LibRestore.InitWindowObjects(lblProgress, pgbProgress, lstInfo);
         }

         private Button AddButton(string valName, string valText, EventHandler valClick) {
            Button vButton = new Button { Name = valName, Text = valText, AutoSize = true };
            vButton.Click += valClick;
            mBody.Controls.Add(vButton);
            return vButton;
         }

         private void BackUp() {
            // The default name is the program's initials with the date and time, as
            // initials_yyyyMMdd_HHmmss.zip; the automatic backups' folder is created first so the
            // dialog can open in it.
            recBackUpSettings vSettings = mProgram.GetSettings();
            using (SaveFileDialog vDialog = new SaveFileDialog { Filter = "Respaldo (*.zip)|*.zip", FileName = LibBackUp.FileNameForBackup(vSettings.ProgramInitials) }) {
               Directory.CreateDirectory(LibWorkPaths.AutomaticBackUpDir);
               vDialog.InitialDirectory = Path.GetFullPath(LibWorkPaths.AutomaticBackUpDir);
               if (vDialog.ShowDialog(this) == DialogResult.OK) {
                  // A failed backup is shown, and the cursor is put back in finally whether or not
                  // the zip was written.
                  try {
                     Cursor = Cursors.WaitCursor;
                     LibBackUp.Execute(vDialog.FileName, vSettings.ProgramInitials, vSettings.CurrentDataBaseVersion);
                     lstInfo.Items.Add("Respaldo realizado en " + vDialog.FileName);
                  } catch (Exception vEx) {
                     LibError.Show(vEx);
                  } finally {
                     Cursor = Cursors.Default;
                  }
               }
            }
         }

         private void Restore() {
            using (OpenFileDialog vDialog = new OpenFileDialog { Filter = "Respaldo (*.zip)|*.zip" }) {
               // Unlike BackUp, this does not create the folder; the dialog starts in it only when
               // it already exists.
               if (Directory.Exists(LibWorkPaths.AutomaticBackUpDir)) {
                  vDialog.InitialDirectory = Path.GetFullPath(LibWorkPaths.AutomaticBackUpDir);
               }
               if (vDialog.ShowDialog(this) == DialogResult.OK) {
                  try {
                     Cursor = Cursors.WaitCursor;
                     // The two check boxes decide whether the backup's common tables and
                     // parameters replace the current ones.
                     LibRestore.Execute(mProgram, vDialog.FileName, chkOverwriteTables.Checked, chkOverwriteParameters.Checked);
                  } catch (Exception vEx) {
                     LibError.Show(vEx);
                  } finally {
                     Cursor = Cursors.Default;
                  }
               }
            }
         }

         protected override void OnClosed(EventArgs e) {
            LibRestore.InitWindowObjects(null, null, null);
            base.OnClosed(e);
         }
      }
   }
}
