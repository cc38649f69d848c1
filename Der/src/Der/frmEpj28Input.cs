/*
 * Sets up and tears down a data-entry form that is built on LibFrmBaseInput and holds date
 * pickers, text boxes, check boxes, tab pages and Syncfusion grids. The constructor creates the
 * controls, wires their events, prepares the insPlanillaGeneral sheet and then gives the
 * special-action buttons a shared back color. Dispose releases every grid field explicitly, drops
 * the references to the navigator and the sheet, and then defers to the designer container and the
 * base class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.Navigator;
using Syncfusion.Windows.Forms.Grid;

namespace Der {
	public partial class frmEpj28Input : LibFrmBaseInput {
		/// <summary>
		/// Navigator object behind the form; Dispose clears this reference but does not dispose it.
		/// </summary>
		private clsEpj28Nav insEpj28;
		private Label lblEjercicioDesde;
		private Label lblEjercicioHasta;
		private Label lblMontoUnidadTributaria;
		private Label lblCodigoMoneda;
		private Label lnePlanillaGrabadaEnBaseA;
		private DateTimePicker dtpEjercicioDesde;
		private DateTimePicker dtpEjercicioHasta;
		private TextBox txtMontoUnidadTributaria;
		private ComboBox cmbPlanillaGrabadaEnBaseA;
		private CheckBox chkCalculoManualEnriqEstim;
		private ComboBox cmbTipoDeTraslado;
		private CheckBox chkCalculoForzadoPerInv;
		private CheckBox chkCalculoForzadoPerInvMinas;
		/// <summary>
		/// Designer container; it may be null when the designer added no components, which is why
		/// Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TabControl tbcEpj28;
		private TabPage tbpSeccionA;
		private TabPage tbpSeccionC;
		private TabPage tbpSeccionD;
		private TabPage tbpSeccionE;
		private TabPage tbpSeccionF;
		private TabPage tbpSeccionG;
		private TabPage tbpSeccionI;
		private TabPage tbpSeccionH;
		private TabPage tbpDetalle;
		private GridControl gcuSeccionC;
		private GridControl gcuSeccionE;
		private GridControl gcuSeccionF;
		private GridControl gcuSeccionG;
		private GridControl gcuSeccionI;
		private GridControl gcuSeccionH;
		private Button btnMostrarImpuesto;
		private Button btnCalculoManualEnriqEstim;
		private Button btnBuscarEnriqNetoAnterior;
		private Label lneTipoDeCalculoEnriqNetoEstim;
		private Button btnCalculoManualPerInv;
		private Label lneTipoDeCalculoPerInv;
		private Label lneTipoDeTraslado;
		private Button btnCambiarTipoDeTraslado;
		private Button btnCalculoManualPerInvMinas;
		private Label lneTipoDeCalculoPerInvMinas;
		private Label lneDatosContribuyente;
		private GridControl gcuDetalle;
		private CheckBox chkCalculoManualPorciones;
		private Label lblPorciones;
		private TextBox txtPorciones;
		/// <summary>
		/// Sheet object prepared by InitializePlanilla in the constructor; like insEpj28, Dispose
		/// only clears this reference.
		/// </summary>
		private LibPlanilla insPlanillaGeneral;
		private Button btnRecalcularPorciones;
		private TextBox txtCodigoMoneda;
		private CheckBox chkListoReconversion;
		private int mPorcionesAnt;
		private decimal mImpuestoAnt;
		private Panel pnlDeclaracionSustitutiva;
		private DateTimePicker dtpFechaDeclModificativa;
		private Label lblResolucionFecha;
		private TextBox txtNoPlanilla;
		private Label lblNoPlanilla;
		private TextBox txtAnteriorH;
		private Label lblAnteriorH;
		private CheckBox chkEsDeclModificativa;
		private Panel pnlProrrogaParaDeclarar;
		private DateTimePicker dtpFechaResolucion;
		private Label lblFechaResolucion;
		private TextBox txtNoResolucion;
		private Label lblNoResolucion;
		private CheckBox chkProrrogaParaDeclarar;
		private Panel pnlFuenteTerritorial;
		private Label lneFuenteTerritorial;
		private Label lblFechaAntDesde;
		private Label lblTitulo3;
		private Label lblTitulo2;
		private TextBox txtEnriquecNetoEstimado;
		private Label lblEnriquecNetoEstimado;
		private TextBox txtEnriquecGlobalNetoAjustado;
		private Label lblEnriquecGlobalNetoAjustado;
		private TextBox txtEnriquecGlobalNeto;
		private Label lblEnriquecGlobalNeto;
		private TextBox txtNoDeclAnterior;
		private Label lblNoDeclAnterior;
		private TextBox txtHDeclAnterior;
		private Label lblHDeclAnterior;
		private DateTimePicker dtpFechaAntHasta;
		private Label lblFechaAntHasta;
		private Panel pnlFteExtraTerritorial;
		private Label lneFuenteExtraTerritorial;
		private Label label2;
		private Label label1;
		private Label lblET_FechaAntDesde;
		private Label lblET_FechaAntHasta;
		private Label lblET_HDeclAnterior;
		private Label lblET_NoDeclAnterior;
		private Label lblET_EnriquecGlobalNeto;
		private Label lblET_EnriquecNetoEstimado;
		private DateTimePicker dtpET_FechaAntHasta;
		private DateTimePicker dtpET_FechaAntDesde;
		private TextBox txtET_EnriquecNetoEstimado;
		private TextBox txtET_EnriquecGlobalNeto;
		private TextBox txtET_NoDeclAnterior;
		private TextBox txtET_HDeclAnterior;
		private TextBox txtET_EnriquecGlobalNetoAjustado;
		private Label lblET_EnriquecGlobalNetoAjustado;
		private Label lneDatosProrroga;
		private Label lneDatosSustitutiva;
		private Button btnCambiarTipoDeCarga;
		/// <summary>
		/// The four Old grids are separate controls from their non-Old counterparts, and Dispose
		/// releases both sets.
		/// </summary>
		private GridControl gcuSeccionCOld;
		private GridControl gcuSeccionHOld;
		private GridControl gcuSeccionIOld;
		private GridControl gcuDetalleOld;
		private DateTimePicker dtpFechaAntDesde;
		private bool mAplicaReconversion;
		private decimal mMontoUT;

		public frmEpj28Input() {
			// Any exception from the setup steps is passed to LibError.Show instead of
			// propagating, so the form is still constructed; every step after the failing one is
			// skipped, which can leave events unwired or buttons uncolored.
			try {
				// This call must run first because the other steps read controls, such as the
				// buttons, that exist only once it has created them.
				InitializeComponent();
				WriteFieldEvents();
				InitializePlanilla();
				// All eight special-action buttons get the same color from LibColor so that they
				// stand out from ordinary buttons.
				btnBuscarEnriqNetoAnterior.BackColor = LibColor.ButtonForSpecialActionBackColor();
				btnCalculoManualEnriqEstim.BackColor = LibColor.ButtonForSpecialActionBackColor();
				btnCalculoManualPerInv.BackColor = LibColor.ButtonForSpecialActionBackColor();
				btnCalculoManualPerInvMinas.BackColor = LibColor.ButtonForSpecialActionBackColor();
				btnCambiarTipoDeTraslado.BackColor = LibColor.ButtonForSpecialActionBackColor();
				btnMostrarImpuesto.BackColor = LibColor.ButtonForSpecialActionBackColor();
				btnRecalcularPorciones.BackColor = LibColor.ButtonForSpecialActionBackColor();
				btnCambiarTipoDeCarga.BackColor = LibColor.ButtonForSpecialActionBackColor();
			} catch(Exception ex) {
				LibError.Show(ex);
			}
		}

		/// <summary>
		/// When disposing is true, meaning an explicit Dispose call, the grids and the container
		/// are released; when it is false, only the base class runs. The base call sits outside the
		/// if, so it happens in both cases.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// Each of the eleven GridControl fields is disposed here one by one, whether or
				// not it was also added to components.
				gcuSeccionC.Dispose();
				gcuSeccionCOld.Dispose();
				gcuSeccionE.Dispose();
				gcuSeccionF.Dispose();
				gcuSeccionG.Dispose();
				gcuSeccionI.Dispose();
				gcuSeccionIOld.Dispose();
				gcuSeccionH.Dispose();
				gcuSeccionHOld.Dispose();
				gcuDetalle.Dispose();
				gcuDetalleOld.Dispose();
				// Clearing these two references lets the navigator and the sheet be collected even
				// if the form object itself lives on.
				insEpj28 = null;
				insPlanillaGeneral = null;
				if(components != null) {
					components.Dispose();
				}
			}
			// Runs last so that the base form can release its own handles after the form's own
			// resources are gone.
			base.Dispose(disposing);
		}
	} // public partial class frmEpj28Input : LibFrmBaseInput
} // namespace Der
