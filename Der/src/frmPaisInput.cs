/*
 * Edit form for a country record with a two-character code and an 80-character name, bound to a
 * clsPaisNav navigator held in insPais. InitLookAndFeelAndSetValues sets the action, loads the
 * navigator's current row into the text boxes and enables the controls. StoreRecord copies the
 * boxes back and inserts, updates or deletes according to that action. PreviousOrNextRecord moves
 * through the navigator's rows, storing pending edits first when updating.
 */
using LibCyretra.Base;
using LibCyretra.CommonModules;
using LibCyretra.DefGen;
using LibCyretra.FormApi;
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class frmPaisInput : LibCyretra.Navigator.LibFrmBaseInput {

   #region Constructores

   /// <summary>
   /// Errors during construction are shown by LibError instead of reaching the caller.
   /// </summary>
   public frmPaisInput() {
      try {
         InitializeComponent();
         WriteFieldEvents();
      } catch (Exception exc) {
         LibError.Show(exc);
      }
   }

   protected override void Dispose(bool disposing) {
      if (disposing) {
         insPais = null;
         if (components != null) {
            components.Dispose();
         }
      }
      base.Dispose(disposing);
   }

   #region Código generado por el Diseñador de Windows Forms

   /// <summary>
   /// Método necesario para admitir el Diseñador. No se puede modificar
   /// el contenido del método con el editor de código.
   /// </summary>
   private void InitializeComponent() {
      this.lblCodigo = new System.Windows.Forms.Label();
      this.txtCodigo = new System.Windows.Forms.TextBox();
      this.lblNombre = new System.Windows.Forms.Label();
      this.txtNombre = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // btnPrevious
      // 
      this.btnPrevious.Location = new System.Drawing.Point(280, 93);
      this.btnPrevious.TabIndex = 4;
      // 
      // btnNext
      // 
      this.btnNext.Location = new System.Drawing.Point(380, 93);
      this.btnNext.TabIndex = 5;
      // 
      // btnStore
      // 
      this.btnStore.Location = new System.Drawing.Point(180, 93);
      this.btnStore.TabIndex = 3;
      // 
      // btnExit
      // 
      this.btnExit.Location = new System.Drawing.Point(480, 93);
      this.btnExit.TabIndex = 6;
      // 
      // txtLastModified
      // 
      this.txtLastModified.Location = new System.Drawing.Point(4, 99);
      // 
      // lblLastModified
      // 
      this.lblLastModified.Location = new System.Drawing.Point(4, 83);
      // 
      // lblCodigo
      // 
      this.lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblCodigo.ForeColor = System.Drawing.Color.Navy;
      this.lblCodigo.Location = new System.Drawing.Point(3, 11);
      this.lblCodigo.Name = "lblCodigo";
      this.lblCodigo.Size = new System.Drawing.Size(60, 16);
      this.lblCodigo.TabIndex = 21;
      this.lblCodigo.Text = "Código";
      // 
      // txtCodigo
      // 
      this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtCodigo.Location = new System.Drawing.Point(63, 9);
      this.txtCodigo.MaxLength = 2;
      this.txtCodigo.Name = "txtCodigo";
      this.txtCodigo.Size = new System.Drawing.Size(35, 20);
      this.txtCodigo.TabIndex = 0;
      // 
      // lblNombre
      // 
      this.lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblNombre.ForeColor = System.Drawing.Color.Navy;
      this.lblNombre.Location = new System.Drawing.Point(3, 35);
      this.lblNombre.Name = "lblNombre";
      this.lblNombre.Size = new System.Drawing.Size(60, 16);
      this.lblNombre.TabIndex = 22;
      this.lblNombre.Text = "Nombre";
      // 
      // txtNombre
      // 
      this.txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtNombre.Location = new System.Drawing.Point(63, 33);
      this.txtNombre.MaxLength = 80;
      this.txtNombre.Name = "txtNombre";
      this.txtNombre.Size = new System.Drawing.Size(505, 20);
      this.txtNombre.TabIndex = 1;
      // 
      // frmPaisInput
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(572, 120);
      this.Controls.Add(this.txtNombre);
      this.Controls.Add(this.lblNombre);
      this.Controls.Add(this.txtCodigo);
      this.Controls.Add(this.lblCodigo);
      this.Name = "frmPaisInput";
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MinimizeBox = false;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Controls.SetChildIndex(this.lblLastModified, 0);
      this.Controls.SetChildIndex(this.txtLastModified, 0);
      this.Controls.SetChildIndex(this.btnPrevious, 0);
      this.Controls.SetChildIndex(this.btnNext, 0);
      this.Controls.SetChildIndex(this.btnStore, 0);
      this.Controls.SetChildIndex(this.btnExit, 0);
      this.Controls.SetChildIndex(this.lblCodigo, 0);
      this.Controls.SetChildIndex(this.txtCodigo, 0);
      this.Controls.SetChildIndex(this.lblNombre, 0);
      this.Controls.SetChildIndex(this.txtNombre, 0);
      this.ResumeLayout(false);
      this.PerformLayout();

   }
   #endregion


   #endregion

   #region Metodos

   protected override string TableName() {
      return insPais.GetTableName();
   }

   protected override string RequiredFields() {
      return "Código, Nombre";
   }

   /// <summary>
   /// mAction must be set before InitDefaultValues, which builds the window title from it. New
   /// starts from a cleared navigator; other actions use the given navigator, or a fresh one when
   /// null, at its current row. Returns false and closes the form when that row cannot be chosen
   /// for the action.
   /// </summary>
   public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsPaisNav valPais, Form refCallingForm) {
      bool retValue = true;
      mAction = valAccion;
      InitDefaultValues();
      mCallingForm = refCallingForm;
      if (mAction == eAccionSR.New) {
         this.insPais = new clsPaisNav();
         this.insPais.ClrRecord();
         SetFormValuesFromNavigator();
      } else {
         if (valPais == null) {
            valPais = new clsPaisNav();
         }
         this.insPais = valPais;
         this.mActualRow = this.insPais.CurrentRowIndex(true);
         SetFormValuesFromNavigator();
      }

      InitLookAndFeel();

      if ((mAction != eAccionSR.New) && (!this.insPais.CanBeChoosen(mAction))) {
         retValue = false;
         this.Close();
      }
      return retValue;
   }

   protected override void InitDefaultValues() {
      base.InitDefaultValues();
      this.Text = "País - " + LibEAccionSR.ToString(mAction);
      ClrFormValues();
   }

   protected override void InitLookAndFeel() {
      base.InitLookAndFeel();
      if (mAction != eAccionSR.New) {
         // Next and Previous are enabled only when the current row is not the last or the first,
         // respectively.
         LibBaseApi.EnableControl(btnNext, !insPais.IsLastRow(mActualRow));
         LibBaseApi.EnableControl(btnPrevious, !insPais.IsFirstRow(mActualRow));
      }
      // The code can be typed only when inserting; for other actions it stays as loaded.
      LibBaseApi.EnableControl(txtCodigo, mAction == eAccionSR.New);
   }

   private void SetNavigatorValuesFromForm() {
      this.insPais.Codigo = this.txtCodigo.Text;
      this.insPais.Nombre = this.txtNombre.Text;
   }

   private void SetFormValuesFromNavigator() {
      this.txtCodigo.Text = this.insPais.Codigo;
      this.txtNombre.Text = this.insPais.Nombre;
      this.txtLastModified.Text = this.insPais.TextDateLastModifiedForInput();
   }

   protected override void ClrFormValues() {
      base.ClrFormValues();
   }

   /// <summary>
   /// Returns whether the insert or update succeeded; Delete and unhandled actions always return
   /// false.
   /// </summary>
   protected override bool StoreRecord(bool valStoreAndExit) {
      string errorMessage = "";
      bool flag = false;
      switch (mAction) {

         case eAccionSR.New:
            SetNavigatorValuesFromForm();
            flag = this.insPais.InsertRecord(ref errorMessage);
            // After a successful insert the form clears for the next entry and stays open.
            if (flag) {
               this.insPais.ClrRecord();
               SetFormValuesFromNavigator();
            } else {
               LibMsg.ValidationError(this, errorMessage, insPais.MessageName());
            }
            LibBaseApi.SetFocus(this, txtCodigo);
            break;
         case eAccionSR.Update:
            SetNavigatorValuesFromForm();
            flag = this.insPais.UpdateRecord(eAccionSR.Update, ref errorMessage);
            if (flag) {
               if (valStoreAndExit) {
                  this.mAction = eAccionSR.Exit;
                  this.Close();
               }
            } else {
               LibMsg.ValidationError(this, errorMessage, insPais.MessageName());
            }
            if (!valStoreAndExit) {
               LibBaseApi.SetFocus(this, txtCodigo);
            }
            break;
         // The form closes right after DeleteRecord is called, whatever it did.
         case eAccionSR.Delete:
            SetNavigatorValuesFromForm();
            this.insPais.DeleteRecord();
            this.Close();
            break;
         default:
            LibMsg.Warning("Falta Programarlo para esta acción");
            break;
      }
      return flag;
   }

   protected override void PreviousOrNextRecord(bool valPrevious) {
      bool isActionSucceful = true;
      if (mAction == eAccionSR.Update) {
         // In Update mode the current edits are stored first; if that fails, the form stays on the
         // same row.
         isActionSucceful = StoreRecord(false);
      }
      if (isActionSucceful) {
         if (valPrevious) {
            this.insPais.PrevRow(ref mActualRow);
         } else {
            this.insPais.NextRow(ref mActualRow);
         }
         SetFormValuesFromNavigator();
         InitLookAndFeel();
         // If the row reached cannot be chosen for the current action, the form closes.
         if (!insPais.CanBeChoosen(mAction)) {
            this.mAction = eAccionSR.Exit;
            this.Close();
         }
      }
   }

   #endregion

   #region Propiedades y Variables

   /// <summary>
   /// Navigator shared by every method here; replaced in InitLookAndFeelAndSetValues and set to
   /// null on dispose.
   /// </summary>
   private clsPaisNav insPais;
   private System.Windows.Forms.Label lblCodigo;
   private System.Windows.Forms.TextBox txtCodigo;
   private System.Windows.Forms.Label lblNombre;
   private System.Windows.Forms.TextBox txtNombre;
   private System.ComponentModel.IContainer components;
   #endregion
}
