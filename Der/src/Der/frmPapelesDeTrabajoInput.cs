using System;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Grids;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms.Grid;

namespace Der {
   /// <summary>
   /// The working papers of one line of the income statement (section E) of a DPJ-26 or DPN-25 return,
   /// opened by the return's "Papeles de Trabajo" button. Each paper line holds a description and one
   /// amount: the book balance (column 2), an adjustment (3) or a non-taxable amount (4); the last two name
   /// the reconciliation box that receives them (5). Grabar stores the papers and closes with OK, and the
   /// return then rebuilds its statement from them.
   /// </summary>
   public class frmPapelesDeTrabajoInput : LibFrmBaseInput {
      private clsPapelesDeTrabajoNav insPapelesDeTrabajo;
      private Label lblCasilla;
      private Label lblTotales;
      private GridControl gcuDetalle;

      public frmPapelesDeTrabajoInput() {
         Text = "Papeles de Trabajo";
         Size = new Size(760, 480);
         FormBorderStyle = FormBorderStyle.FixedDialog;
         lblCasilla = new Label { Location = new Point(10, 10), Size = new Size(720, 18), ForeColor = Color.Navy };
         gcuDetalle = new GridControl { Name = "gcuDetalle", Location = new Point(10, 32), Size = new Size(730, 320), BorderStyle = BorderStyle.FixedSingle };
         lblTotales = new Label { Location = new Point(10, 358), Size = new Size(730, 18) };
         Controls.AddRange(new Control[] { lblCasilla, gcuDetalle, lblTotales });
         btnStore.Location = new Point(550, 400);
         btnExit.Location = new Point(650, 400);
         lblLastModified.Location = new Point(10, 400);
         txtLastModified.Location = new Point(10, 418);
         gcuDetalle.CurrentCellKeyDown += CheckForSpecialKeysForGrid;
         gcuDetalle.Leave += delegate { RealizaLosCalculos(); };
      }

      /// <summary>
      /// Loads the papers of the statement line valCasilla (a grid row of section E) under the number in
      /// refConsecutivoPapelesDeTrabajo. To insert or modify, a missing paper is created (and a new number
      /// drawn when the return has none yet, handed back through the ref); any other action only shows
      /// existing papers and answers false when there are none.
      /// </summary>
      public bool InitLookAndFeelAndSetValues(eAccionSR valAction, clsPapelesDeTrabajoNav valPapelesDeTrabajo, Form valCallingForm,
            eSeccionEdoDemostrativo valSeccion, int valCasilla, ref int refConsecutivoPapelesDeTrabajo, string valNombreCasilla) {
         mAction = valAction;
         mCallingForm = valCallingForm;
         insPapelesDeTrabajo = valPapelesDeTrabajo;
         if (mAction == eAccionSR.Insertar || mAction == eAccionSR.Modificar) {
            insPapelesDeTrabajo.ClrRecord();
            insPapelesDeTrabajo.InsertaOModificaSegunCorresponda(refConsecutivoPapelesDeTrabajo, valCasilla, valSeccion);
            refConsecutivoPapelesDeTrabajo = insPapelesDeTrabajo.ConsecutivoPapelesDeTrabajo;
         } else if (insPapelesDeTrabajo.ElPapelDeTrabajoExiste(refConsecutivoPapelesDeTrabajo, valCasilla)) {
            insPapelesDeTrabajo.SearchAndSetDetailValuesWithDataSet();
         } else {
            LibMsg.Alert("Esta casilla no tiene Papeles de Trabajo.", "ADVERTENCIA");
            return false;
         }
         lblCasilla.Text = valNombreCasilla;
         InitLookAndFeel();
         btnPrevious.Visible = false;
         btnNext.Visible = false;
         gcuDetalle.ReadOnly = mAction != eAccionSR.Insertar && mAction != eAccionSR.Modificar;
         SetGridWithNavigator();
         OutTotales();
         return true;
      }

      private void SetGridWithNavigator() {
         recDetallePapelesDeTrabajo[] vLineas = insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo;
         gcuDetalle.RowCount = insPapelesDeTrabajo.NumeroDeFilasDetallePapelesDeTrabajo;
         gcuDetalle.ColCount = 5;
         FormatColumns();
         for (int i = 0; i < gcuDetalle.RowCount; i++) {
            gcuDetalle[i + 1, 1].CellValue = vLineas[i].Descripcion;
            gcuDetalle[i + 1, 2].CellValue = vLineas[i].SaldoContable;
            gcuDetalle[i + 1, 3].CellValue = vLineas[i].MontoDebe;
            gcuDetalle[i + 1, 4].CellValue = vLineas[i].MontoHaber;
            gcuDetalle[i + 1, 5].CellValue = vLineas[i].CasillaReceptoraDelAjusteAsDB;
         }
      }

      private void FormatColumns() {
         string[] vTitulos = { "", "Descripción", "Saldo Contable", "Ajuste", "No Gravable", "Casilla Fiscal" };
         for (int c = 1; c <= 5; c++) {
            gcuDetalle[0, c].Text = vTitulos[c];
         }
         for (int c = 2; c <= 4; c++) {
            LibGridUnbound.SetFormatCurrency(gcuDetalle, c, 2);
         }
         LibGridUnbound.SetFormatComboBox(gcuDetalle, 5, new clsEConciliacionFiscal().EnumItemsArray(false), "DbValue", "DisplayValue");
      }

      private void SetNavigatorWithGrid() {
         recDetallePapelesDeTrabajo[] vLineas = insPapelesDeTrabajo.ArrayDetallePapelesDeTrabajo;
         for (int i = 0; i < gcuDetalle.RowCount; i++) {
            vLineas[i].Descripcion = gcuDetalle[i + 1, 1].Text;
            vLineas[i].SaldoContable = LibConvert.ToDec(gcuDetalle[i + 1, 2].CellValue);
            vLineas[i].MontoDebe = LibConvert.ToDec(gcuDetalle[i + 1, 3].CellValue);
            vLineas[i].MontoHaber = LibConvert.ToDec(gcuDetalle[i + 1, 4].CellValue);
            vLineas[i].CasillaReceptoraDelAjuste = clsEConciliacionFiscal.ToEnum(gcuDetalle[i + 1, 5].CellValue);
         }
      }

      private void OutTotales() {
         lblTotales.Text = "Saldo Contable: " + LibConvert.NumToString(insPapelesDeTrabajo.TotalSaldoContable, 2)
            + "    Ajustes: " + LibConvert.NumToString(insPapelesDeTrabajo.TotalAjustes, 2)
            + "    No Gravable: " + LibConvert.NumToString(insPapelesDeTrabajo.TotalNoGravable, 2)
            + "    Saldo Fiscal: " + LibConvert.NumToString(insPapelesDeTrabajo.SaldoFiscal, 2);
      }

      /// <summary>A line keeps only the amount of the column edited last; then the totals.</summary>
      protected override void RealizaLosCalculos() {
         if (gcuDetalle.ReadOnly) {
            return;
         }
         SetNavigatorWithGrid();
         insPapelesDeTrabajo.ChequeaQueSoloPuedeHaberMontoEn1DeLas3Casillas(gcuDetalle.CurrentCell.ColIndex);
         insPapelesDeTrabajo.RealizaLosCalculos();
         SetGridWithNavigator();
         OutTotales();
      }

      protected override bool StoreRecord(bool valStoreAndExit) {
         string vMensaje;
         RealizaLosCalculos();
         insPapelesDeTrabajo.AsignaLasCasillasDeSaldoContableEnNoAplica();
         if (!insPapelesDeTrabajo.TodasLasCasillasTienenDescripcionyMonto() || !insPapelesDeTrabajo.LasCasillasDeAjusteYNoGravableSeAsignanACasillasCorrectas()) {
            return false;
         }
         if (!insPapelesDeTrabajo.UpdateMasterDetailRecord(eAccionSR.Modificar, true, out vMensaje)) {
            LibMsg.ValidationError(this, vMensaje, insPapelesDeTrabajo.MessageName());
            return false;
         }
         DialogResult = DialogResult.OK;
         return true;
      }

      protected override void btnExit_Click(object sender, EventArgs e) {
         DialogResult = DialogResult.Cancel;
      }
   }
}
