/*
 * Shows one tax unit value record for insert, update or delete, copying it between the controls
 * and a clsValorUTNav navigator. InitLookAndFeelAndSetValues must run before the form is shown: it
 * sets the action, takes or creates the navigator and loads the controls. StoreRecord and
 * PreviousOrNextRecord copy the controls into the navigator, act on it, and read it back. The
 * Validating handlers check the Gazette date and pick the currency through the navigator as the
 * user leaves each field.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Der;

/// <summary>
/// Entry form for a tax unit value: Gazette date (the key), start date, amount and currency.
/// Written from clsValorUTNav and clsValorUTMenu after the sibling catalog forms (frmIpcInput).
/// </summary>
public class frmValorUTInput : LibFrmBaseInput {
   /// <summary>
   /// Null until InitLookAndFeelAndSetValues runs; TableName and every handler that reads it depend
   /// on that call coming first.
   /// </summary>
   private clsValorUTNav insValorUT;
   private Label lblFechaEnGacetaOficial;
   private Label lblFechaDeInicioDeVigencia;
   private Label lblMontoUnidadTributaria;
   private Label lblCodigoMoneda;
   private Label lneNombreMoneda;
   private Label lneArticulo3;
   private DateTimePicker dtpFechaEnGacetaOficial;
   private DateTimePicker dtpFechaDeInicioDeVigencia;
   private TextBox txtMontoUnidadTributaria;
   private TextBox txtCodigoMoneda;

   public frmValorUTInput() {
      try {
         InitializeComponent();
         WriteFieldEvents();
      } catch (Exception exception) {
         LibError.Show(exception);
      }
   }

   #region Designer generated code
   private Label NewLabel(string valName, string valText, int valTop) {
      return new Label { Name = valName, Text = valText, ForeColor = System.Drawing.Color.Navy, Location = new System.Drawing.Point(24, valTop), Size = new System.Drawing.Size(150, 20) };
   }

   /// <summary>
   /// The inputs take tab stops 1 to 4 and the inherited buttons 5 to 8. The amount uses the
   /// inherited ValidateMoneyField, while the Gazette date and currency code have their own
   /// handlers below.
   /// </summary>
   private void InitializeComponent() {
      this.lblFechaEnGacetaOficial = NewLabel("lblFechaEnGacetaOficial", "Fecha en Gaceta Oficial", 12);
      this.lblFechaDeInicioDeVigencia = NewLabel("lblFechaDeInicioDeVigencia", "Fecha Inicio de Vigencia", 37);
      this.lblMontoUnidadTributaria = NewLabel("lblMontoUnidadTributaria", "Monto Unidad Tributaria", 62);
      this.lblCodigoMoneda = NewLabel("lblCodigoMoneda", "Moneda", 87);
      this.dtpFechaEnGacetaOficial = new DateTimePicker { Name = "dtpFechaEnGacetaOficial", Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(180, 10), Size = new System.Drawing.Size(100, 20), TabIndex = 1 };
      this.dtpFechaDeInicioDeVigencia = new DateTimePicker { Name = "dtpFechaDeInicioDeVigencia", Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(180, 35), Size = new System.Drawing.Size(100, 20), TabIndex = 2 };
      this.txtMontoUnidadTributaria = new TextBox { Name = "txtMontoUnidadTributaria", MaxLength = 20, TextAlign = HorizontalAlignment.Right, Location = new System.Drawing.Point(180, 60), Size = new System.Drawing.Size(100, 20), TabIndex = 3 };
      this.txtCodigoMoneda = new TextBox { Name = "txtCodigoMoneda", MaxLength = 4, Location = new System.Drawing.Point(180, 85), Size = new System.Drawing.Size(42, 20), TabIndex = 4 };
      this.lneNombreMoneda = new Label { Name = "lneNombreMoneda", ForeColor = System.Drawing.Color.DarkGoldenrod, Location = new System.Drawing.Point(230, 87), Size = new System.Drawing.Size(250, 20) };
      this.lneArticulo3 = new Label { Name = "lneArticulo3", ForeColor = System.Drawing.Color.DarkGoldenrod, Location = new System.Drawing.Point(24, 112), Size = new System.Drawing.Size(640, 60) };
      this.btnStore.Location = new System.Drawing.Point(256, 184);
      this.btnStore.TabIndex = 5;
      this.btnPrevious.Location = new System.Drawing.Point(368, 184);
      this.btnPrevious.TabIndex = 6;
      this.btnNext.Location = new System.Drawing.Point(480, 184);
      this.btnNext.TabIndex = 7;
      this.btnExit.Location = new System.Drawing.Point(592, 184);
      this.btnExit.TabIndex = 8;
      this.lblLastModified.Location = new System.Drawing.Point(16, 176);
      this.txtLastModified.Location = new System.Drawing.Point(16, 192);
      this.dtpFechaEnGacetaOficial.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFechaEnGacetaOficial_Validating);
      this.txtMontoUnidadTributaria.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateMoneyField);
      this.txtCodigoMoneda.Validating += new System.ComponentModel.CancelEventHandler(this.txtCodigoMoneda_Validating);
      this.ClientSize = new System.Drawing.Size(696, 224);
      this.Controls.AddRange(new Control[] { lblFechaEnGacetaOficial, dtpFechaEnGacetaOficial, lblFechaDeInicioDeVigencia, dtpFechaDeInicioDeVigencia,
         lblMontoUnidadTributaria, txtMontoUnidadTributaria, lblCodigoMoneda, txtCodigoMoneda, lneNombreMoneda, lneArticulo3 });
      this.Name = "frmValorUTInput";
   }
   #endregion

   protected override string TableName() {
      return insValorUT.GetTableName();
   }

   protected override string RequiredFields() {
      return "Fecha en Gaceta Oficial, Fecha Inicio de Vigencia, Monto Unidad Tributaria";
   }

   /// <summary>
   /// mAction is set before InitDefaultValues, which builds the title from it. Insert uses a
   /// cleared navigator of its own. The other actions use the caller's navigator, or a new one when
   /// none is given, and take mActualRow from it before InitLookAndFeel reads it. Insert always
   /// returns true; the other actions return false and close when CanBeChoosen refuses the record.
   /// </summary>
   public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsValorUTNav valValorUT, Form refCallingForm) {
      bool vResult = true;
      mAction = valAccion;
      InitDefaultValues();
      mCallingForm = refCallingForm;
      if (mAction == eAccionSR.Insertar) {
         insValorUT = new clsValorUTNav();
         insValorUT.ClrRecord();
      } else {
         if (valValorUT == null) {
            valValorUT = new clsValorUTNav();
         }
         insValorUT = valValorUT;
         mActualRow = insValorUT.CurrentRowIndex(true);
      }
      SetFormValuesFromNavigator();
      InitLookAndFeel();
      if (mAction != eAccionSR.Insertar && !insValorUT.CanBeChoosen(mAction)) {
         vResult = false;
         this.Close();
      }
      return vResult;
   }

   protected override void InitDefaultValues() {
      base.InitDefaultValues();
      Text = clsEMenusDelSistema.ToString(eMenusDelSistema.ValorUt) + " - " + LibEAccionSR.ToString(mAction);
   }

   protected override void InitLookAndFeel() {
      base.InitLookAndFeel();
      if (mAction != eAccionSR.Insertar) {
         // Next is disabled on the last row and Previous on the first; on insert both are left as
         // the base set them.
         LibBaseApi.EnableControl(btnNext, !insValorUT.IsLastRow(mActualRow));
         LibBaseApi.EnableControl(btnPrevious, !insValorUT.IsFirstRow(mActualRow));
      }
      // The Gazette date is the key: it is stored only on insert (SetDataSetWithValues).
      LibBaseApi.EnableControl(dtpFechaEnGacetaOficial, mAction == eAccionSR.Insertar);
   }

   private void SetNavigatorValuesFromForm() {
      insValorUT.FechaEnGacetaOficial = dtpFechaEnGacetaOficial.Value;
      insValorUT.FechaDeInicioDeVigencia = dtpFechaDeInicioDeVigencia.Value;
      insValorUT.MontoUnidadTributaria = LibConvert.ToDec(txtMontoUnidadTributaria.Text);
      insValorUT.CodigoMoneda = txtCodigoMoneda.Text;
   }

   private void SetFormValuesFromNavigator() {
      dtpFechaEnGacetaOficial.Value = insValorUT.FechaEnGacetaOficial;
      dtpFechaDeInicioDeVigencia.Value = insValorUT.FechaDeInicioDeVigencia;
      // Shown with two decimals, and read back with LibConvert.ToDec in
      // SetNavigatorValuesFromForm.
      txtMontoUnidadTributaria.Text = LibConvert.ToStr(insValorUT.MontoUnidadTributaria, 2);
      txtCodigoMoneda.Text = insValorUT.CodigoMoneda;
      lneNombreMoneda.Text = insValorUT.NombreMonedaMasSimbolo(insValorUT.CodigoMoneda);
      lneArticulo3.Text = insValorUT.MensajeArticulo3CodigoOrgTributario();
      txtLastModified.Text = insValorUT.TextDateLastModifiedForInput();
   }

   /// <summary>
   /// Insert keeps the form open: after a stored record the navigator and controls are cleared for
   /// the next one, and focus returns to the Gazette date whether or not the insert worked. When
   /// CanBeInserted refuses, nothing is stored and false comes back. Update closes only when
   /// valStoreAndExit is set. Delete closes the form and returns false.
   /// </summary>
   protected override bool StoreRecord(bool valStoreAndExit) {
      bool vResult = false;
      string vMessage;
      switch (mAction) {
         case eAccionSR.Insertar:
            SetNavigatorValuesFromForm();
            if (insValorUT.CanBeInserted()) {
               vResult = insValorUT.InsertRecord(out vMessage);
               if (vResult) {
                  insValorUT.ClrRecord();
                  SetFormValuesFromNavigator();
               } else {
                  LibMsg.ValidationError(this, vMessage, insValorUT.MessageName());
               }
               dtpFechaEnGacetaOficial.Focus();
            }
            break;
         case eAccionSR.Modificar:
            SetNavigatorValuesFromForm();
            vResult = insValorUT.UpdateRecord(eAccionSR.Modificar, out vMessage);
            if (vResult) {
               if (valStoreAndExit) {
                  mAction = eAccionSR.Salir;
                  this.Close();
               }
            } else {
               LibMsg.ValidationError(this, vMessage, insValorUT.MessageName());
            }
            break;
         case eAccionSR.Eliminar:
            SetNavigatorValuesFromForm();
            insValorUT.DeleteRecord();
            this.Close();
            break;
         default:
            LibMsg.Warning("Falta Programarlo para esta acción");
            break;
      }
      return vResult;
   }

   protected override void PreviousOrNextRecord(bool valPrevious) {
      bool vCanContinue = true;
      // In update mode the current record is saved first; moving stops if the save fails.
      if (mAction == eAccionSR.Modificar) {
         vCanContinue = StoreRecord(false);
      }
      if (vCanContinue) {
         if (valPrevious) {
            insValorUT.PrevRow(ref mActualRow);
         } else {
            insValorUT.NextRow(ref mActualRow);
         }
         // The controls and arrow buttons are refreshed for the new row; if that row cannot be
         // chosen for the action, the form closes.
         SetFormValuesFromNavigator();
         InitLookAndFeel();
         if (!insValorUT.CanBeChoosen(mAction)) {
            mAction = eAccionSR.Salir;
            this.Close();
         }
      }
   }

   private void dtpFechaEnGacetaOficial_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      try {
         string vErrorMessage = "";
         // A refused date sets Cancel, which keeps focus on the picker, and shows the navigator's
         // message.
         if (!insValorUT.IsValidFechaEnGacetaOficial(mAction, dtpFechaEnGacetaOficial.Value, ref vErrorMessage)) {
            e.Cancel = true;
            LibMsg.ValidationError(this, vErrorMessage, insValorUT.MessageName());
         }
      } catch (Exception exception) {
         LibError.Show(exception);
      }
   }

   private void txtCodigoMoneda_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
      try {
         // Only insert and update check the code. A code found through ShowListSelect replaces the
         // typed text with the chosen record's code and refreshes the name; when none is chosen,
         // Cancel keeps focus in the box.
         if (mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar) {
            clsMonedaNav insMoneda = new clsMonedaNav();
            insMoneda.Codigo = txtCodigoMoneda.Text;
            // An empty code stays empty: the navigator does not require one.
            if (txtCodigoMoneda.Text == "") {
               lneNombreMoneda.Text = "";
            } else if (insMoneda.ShowListSelect("Codigo", txtCodigoMoneda.Text)) {
               txtCodigoMoneda.Text = insMoneda.Codigo;
               lneNombreMoneda.Text = insValorUT.NombreMonedaMasSimbolo(insMoneda.Codigo);
            } else {
               e.Cancel = true;
            }
         }
      } catch (Exception exception) {
         LibError.Show(exception);
      }
   }
}
