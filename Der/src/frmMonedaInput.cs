/*
 * Dialog for inserting, editing and deleting currency records, bound to a clsMonedaNav that holds
 * the current row. InitLookAndFeelAndSetValues must be called before the form is shown: it sets
 * the action, fills the controls from the navigator, and closes the form if the record cannot be
 * chosen. StoreRecord copies the controls into the navigator and then inserts, updates or deletes
 * according to the action. PreviousOrNextRecord saves pending edits before moving to another row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Navigator;
using LibCyretra.DefGen;

public class frmMonedaInput : LibFrmBaseInput
{
   private clsMonedaNav insMoneda;
   private Label lblCodigo;
   private Label lblNombre;
   private Label lblSimbolo;
   private TextBox txtCodigo;
   private TextBox txtNombre;
   private TextBox txtSimbolo;
   private CheckBox chkActiva;

   public frmMonedaInput()
   {
      // Setup errors are reported through LibError.Show instead of propagating, so the caller
      // still receives a form object.
      try
      {
         InitializeComponent();
         WriteFieldEvents();
      }
      catch (Exception exc)
      {
         LibError.Show(exc);
      }
   }
   protected override void Dispose(bool disposing)
   {
      if (disposing)
      {
         insMoneda = null;
         if (components != null)
            components.Dispose();
      }
      base.Dispose(disposing);
   }

   #region Windows Form Designer generated code
   private System.ComponentModel.IContainer components;
   /// <summary>
   /// The text boxes limit input to 4, 80 and 5 characters for code, name and symbol.
   /// </summary>
   private void InitializeComponent()
   {
      lblCodigo = new System.Windows.Forms.Label();
      txtCodigo = new System.Windows.Forms.TextBox();
      lblNombre = new System.Windows.Forms.Label();
      txtNombre = new System.Windows.Forms.TextBox();
      lblSimbolo = new System.Windows.Forms.Label();
      txtSimbolo = new System.Windows.Forms.TextBox();
      chkActiva = new System.Windows.Forms.CheckBox();
      SuspendLayout();
      btnPrevious.Location = new System.Drawing.Point(304, 115);
      btnPrevious.TabIndex = 5;
      btnNext.Location = new System.Drawing.Point(416, 115);
      btnNext.TabIndex = 6;
      btnStore.Location = new System.Drawing.Point(192, 115);
      btnStore.TabIndex = 4;
      btnExit.Location = new System.Drawing.Point(528, 115);
      btnExit.TabIndex = 7;
      txtLastModified.Location = new System.Drawing.Point(6, 121);
      lblLastModified.Location = new System.Drawing.Point(6, 105);
      //
      // lblCodigo
      //
      lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      lblCodigo.ForeColor = System.Drawing.Color.Navy;
      lblCodigo.Location = new System.Drawing.Point(5, 12);
      lblCodigo.Name = "lblCodigo";
      lblCodigo.Size = new System.Drawing.Size(60, 16);
      lblCodigo.TabIndex = 22;
      lblCodigo.Text = "Código";
      //
      // txtCodigo
      //
      txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      txtCodigo.Location = new System.Drawing.Point(74, 10);
      txtCodigo.MaxLength = 4;
      txtCodigo.Name = "txtCodigo";
      txtCodigo.Size = new System.Drawing.Size(100, 20);
      txtCodigo.TabIndex = 0;
      //
      // lblNombre
      //
      lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      lblNombre.ForeColor = System.Drawing.Color.Navy;
      lblNombre.Location = new System.Drawing.Point(5, 40);
      lblNombre.Name = "lblNombre";
      lblNombre.Size = new System.Drawing.Size(60, 16);
      lblNombre.TabIndex = 23;
      lblNombre.Text = "Nombre";
      //
      // txtNombre
      //
      txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      txtNombre.Location = new System.Drawing.Point(74, 38);
      txtNombre.MaxLength = 80;
      txtNombre.Name = "txtNombre";
      txtNombre.Size = new System.Drawing.Size(399, 20);
      txtNombre.TabIndex = 1;
      //
      // lblSimbolo
      //
      lblSimbolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      lblSimbolo.ForeColor = System.Drawing.Color.Navy;
      lblSimbolo.Location = new System.Drawing.Point(488, 40);
      lblSimbolo.Name = "lblSimbolo";
      lblSimbolo.Size = new System.Drawing.Size(60, 16);
      lblSimbolo.TabIndex = 24;
      lblSimbolo.Text = "Símbolo";
      //
      // txtSimbolo
      // 
      txtSimbolo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      txtSimbolo.Location = new System.Drawing.Point(548, 38);
      txtSimbolo.MaxLength = 5;
      txtSimbolo.Name = "txtSimbolo";
      txtSimbolo.Size = new System.Drawing.Size(68, 20);
      txtSimbolo.TabIndex = 2;
      //
      // chkActiva
      //
      chkActiva.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
      chkActiva.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
      chkActiva.ForeColor = System.Drawing.Color.Navy;
      chkActiva.Location = new System.Drawing.Point(5, 66);
      chkActiva.Name = "chkActiva";
      chkActiva.Size = new System.Drawing.Size(83, 20);
      chkActiva.TabIndex = 3;
      chkActiva.Text = "Activa";
      //
      // frmMonedaInput
      //
      AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      ClientSize = new System.Drawing.Size(620, 142);
      Controls.Add(chkActiva);
      Controls.Add(txtSimbolo);
      Controls.Add(lblSimbolo);
      Controls.Add(txtNombre);
      Controls.Add(lblNombre);
      Controls.Add(txtCodigo);
      Controls.Add(lblCodigo);
      Name = "frmMonedaInput";
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      MinimizeBox = false;
      ShowIcon = false;
      ShowInTaskbar = false;
      Controls.SetChildIndex(lblLastModified, 0);
      Controls.SetChildIndex(txtLastModified, 0);
      Controls.SetChildIndex(btnPrevious, 0);
      Controls.SetChildIndex(btnNext, 0);
      Controls.SetChildIndex(btnStore, 0);
      Controls.SetChildIndex(btnExit, 0);
      Controls.SetChildIndex(lblCodigo, 0);
      Controls.SetChildIndex(txtCodigo, 0);
      Controls.SetChildIndex(lblNombre, 0);
      Controls.SetChildIndex(txtNombre, 0);
      Controls.SetChildIndex(lblSimbolo, 0);
      Controls.SetChildIndex(txtSimbolo, 0);
      Controls.SetChildIndex(chkActiva, 0);



      ResumeLayout(false);
      PerformLayout();
   }
   #endregion
  
   protected override string TableName()
   {
      return insMoneda.GetTableName();
   }

   protected override string RequiredFields()
   {
      return "Código, Nombre, Símbolo";
   }

   /// <summary>
   /// On insert, a new cleared navigator is used and valMoneda is ignored. Otherwise the given
   /// navigator (or a new one when it is null) supplies the current row index. Returns false and
   /// closes the form when a non-insert action fails CanBeChoosen.
   /// </summary>
   public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsMonedaNav valMoneda, Form refCallingForm)
   {
      bool rContinue = true;
      mAction = valAccion;
      InitDefaultValues();

      mCallingForm = refCallingForm;
      if (mAction == eAccionSR.Insertar)
      {
         insMoneda = new clsMonedaNav();
         insMoneda.ClrRecord();
         SetFormValuesFromNavigator();
      }
      else
      {
         if (valMoneda == null)
            valMoneda = new clsMonedaNav();
         insMoneda = valMoneda;
         mActualRow = insMoneda.CurrentRowIndex(true);
         SetFormValuesFromNavigator();
      }
      InitLookAndFeel();
      if (mAction != eAccionSR.Insertar && !insMoneda.CanBeChoosen(mAction))
      {
         rContinue = false;
         Close();
      }
      return rContinue;
   }

   protected override void InitDefaultValues()
   {
      base.InitDefaultValues();      
      Text = "Moneda - " + LibEAccionSR.ToString(mAction);
      ClrFormValues();
   }

   /// <summary>
   /// When browsing, Next is enabled only off the last row and Previous only off the first row; the
   /// code box is editable only on insert.
   /// </summary>
   protected override void InitLookAndFeel()
   {
      base.InitLookAndFeel();
      if (mAction != eAccionSR.Insertar)
      {
         LibBaseApi.EnableControl(btnNext, !insMoneda.IsLastRow(mActualRow));
         LibBaseApi.EnableControl(btnPrevious, !insMoneda.IsFirstRow(mActualRow));
      }
      LibBaseApi.EnableControl(txtCodigo, mAction == eAccionSR.Insertar);
   }

   private void SetNavigatorValuesFromForm()
   {
      insMoneda.Codigo = txtCodigo.Text;
      insMoneda.Nombre = txtNombre.Text;
      insMoneda.Simbolo = txtSimbolo.Text;
      insMoneda.Activa = chkActiva.Checked;
   }

   private void SetFormValuesFromNavigator()
   {
      txtCodigo.Text = insMoneda.Codigo;
      txtNombre.Text = insMoneda.Nombre;
      txtSimbolo.Text = insMoneda.Simbolo;
      chkActiva.Checked = insMoneda.Activa;
      txtLastModified.Text = insMoneda.TextDateLastModifiedForInput();
   }

   /// <summary>
   /// A successful insert clears the form for the next entry and keeps it open. An update closes
   /// the form only when storing and exiting. A delete always closes the form and returns false.
   /// PreviousOrNextRecord uses the return value, so a failed update blocks navigation.
   /// </summary>
   protected override bool StoreRecord(bool valStoreAndExit)
   {
      string sError = "";
      bool rDone = false;
      switch (mAction)
      {
         case eAccionSR.Insertar:
            SetNavigatorValuesFromForm();
            rDone = insMoneda.InsertRecord(ref sError);
            if (rDone)
            {
               insMoneda.ClrRecord();
               SetFormValuesFromNavigator();
            }
            else
               LibMsg.ValidationError(this, sError, insMoneda.MessageName());

            LibBaseApi.SetFocus(this, txtCodigo);
            break;

         case eAccionSR.Modificar:
            SetNavigatorValuesFromForm();
            rDone = insMoneda.UpdateRecord(eAccionSR.Modificar, ref sError);
            if (rDone)
            {
               if (valStoreAndExit)
               {
                  mAction = eAccionSR.Desconocida;
                  Close();
               }
            }
            else
               LibMsg.ValidationError(this, sError, insMoneda.MessageName());
            if (!valStoreAndExit)
               LibBaseApi.SetFocus(this, txtCodigo);
            break;

         case eAccionSR.Borrar:
            SetNavigatorValuesFromForm();
            insMoneda.DeleteRecord();
            Close();
            break;

         default:
            LibMsg.Warning("Falta Programarlo para esta acción");
            break;
      }
      return rDone;
   }

   /// <summary>
   /// In Modificar mode the record is stored first and a failed store cancels the move. If the row
   /// reached cannot be chosen for the current action, the action is reset to Desconocida before
   /// the form closes.
   /// </summary>
   protected override void PreviousOrNextRecord(bool valPrevious)
   {
      bool rContinue = true;

      if (mAction == eAccionSR.Modificar)
         rContinue = StoreRecord(false);

      if (rContinue)
      {
         if (valPrevious)
            insMoneda.PrevRow(ref mActualRow);
         else
            insMoneda.NextRow(ref mActualRow);

         SetFormValuesFromNavigator();
         InitLookAndFeel();
         if (!insMoneda.CanBeChoosen(mAction))
         {
            mAction = eAccionSR.Desconocida;
            Close();
         }
      }
   }
}
