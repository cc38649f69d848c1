/*
 * A data entry form for Forma 02 records works over one clsForma02Nav navigator kept in
 * insForma02. A caller must first call InitLookAndFeelAndSetValues with an action. For an insert,
 * that call builds a cleared navigator; for any other action, it binds the given navigator and
 * copies its current row into the controls. StoreRecord copies the controls back through
 * SetNavigatorValuesFromForm, then inserts, updates or deletes the record and may print it.
 * PreviousOrNextRecord saves first in Modificar mode, then moves the navigator's row and reloads
 * the controls. Validating handlers check the date, the two combos and the city before focus can
 * leave.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;


namespace Der
{
	/// <summary>
	/// Only positions the inherited btnPrevious, btnNext, btnStore, btnExit and txtLastModified
	/// controls, and overrides the TableName, RequiredFields, InitDefaultValues, InitLookAndFeel,
	/// ClrFormValues, StoreRecord and PreviousOrNextRecord members of LibFrmBaseInput.
	/// </summary>
	public class frmForma02Input : LibFrmBaseInput
	{
        #region Construccion - Destruccion

        /// <summary>
        /// WriteFieldEvents runs after InitializeComponent so the controls already exist; if either
        /// call throws, the error is shown and the form is left partly built.
        /// </summary>
        public frmForma02Input()
        {
            try
            {
                InitializeComponent();
                WriteFieldEvents();
            }
            catch(Exception ex)
            {
                LibError.Show(ex);
                return;
            }
        }

        /// <summary>
        /// Only drops the reference to the navigator and does not dispose it, so the caller that
        /// passed it in keeps ownership.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                insForma02 = null;

                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// The four bordered panels group the fields, and TabIndex orders tabbing inside each
        /// panel. The classifier text set here is overwritten by ClrFormValues, which picks the
        /// code by company type.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFecha = new System.Windows.Forms.Label();
            this.lblModeloDeForma02 = new System.Windows.Forms.Label();
            this.dtpFecha = new System.Windows.Forms.DateTimePicker();
            this.cmbModeloDeForma02 = new System.Windows.Forms.ComboBox();
            this.lneDatosContribuyente = new System.Windows.Forms.Label();
            this.lneNotaDeFechas = new System.Windows.Forms.Label();
            this.pnlDeclaracionOLiquidacion = new System.Windows.Forms.Panel();
            this.lneDeclaracion = new System.Windows.Forms.Label();
            this.txtTributo = new System.Windows.Forms.TextBox();
            this.lneNota = new System.Windows.Forms.Label();
            this.lblTributo = new System.Windows.Forms.Label();
            this.cmbTipoDePago = new System.Windows.Forms.ComboBox();
            this.dtpFechaDeclaracion = new System.Windows.Forms.DateTimePicker();
            this.txtNroForma = new System.Windows.Forms.TextBox();
            this.txtTotalPorciones = new System.Windows.Forms.TextBox();
            this.lblTotalPorciones = new System.Windows.Forms.Label();
            this.txtFechaPagoPlazoEnDias = new System.Windows.Forms.TextBox();
            this.txtPorcion1 = new System.Windows.Forms.TextBox();
            this.txtNroSerialLiquidacion = new System.Windows.Forms.TextBox();
            this.lblPorcion1 = new System.Windows.Forms.Label();
            this.lblFechaPagoPlazoEnDias = new System.Windows.Forms.Label();
            this.lblFechaDeclaracion = new System.Windows.Forms.Label();
            this.lblNroSerialLiquidacion = new System.Windows.Forms.Label();
            this.lblNroForma = new System.Windows.Forms.Label();
            this.lblTipoDePago = new System.Windows.Forms.Label();
            this.pnlClasificadorDeIngresos = new System.Windows.Forms.Panel();
            this.lneClasificador = new System.Windows.Forms.Label();
            this.txtDescripcionDelCodigo = new System.Windows.Forms.TextBox();
            this.txtCodigoClasificador = new System.Windows.Forms.TextBox();
            this.lblDescripcionDelCodigo = new System.Windows.Forms.Label();
            this.lblCodigoClasificador = new System.Windows.Forms.Label();
            this.pnlPeriodoDePago = new System.Windows.Forms.Panel();
            this.lnePeriodoDePago = new System.Windows.Forms.Label();
            this.dtpFechaHasta = new System.Windows.Forms.DateTimePicker();
            this.dtpFechaDesde = new System.Windows.Forms.DateTimePicker();
            this.lblFechaHasta = new System.Windows.Forms.Label();
            this.lblFechaDesde = new System.Windows.Forms.Label();
            this.pnlFormaDePago = new System.Windows.Forms.Panel();
            this.lneFormaDePago = new System.Windows.Forms.Label();
            this.txtCiudadLugar = new System.Windows.Forms.TextBox();
            this.txtMontoEnCertificados = new System.Windows.Forms.TextBox();
            this.txtMontoEnBonosDPN = new System.Windows.Forms.TextBox();
            this.txtMontoEnChequeGerencia = new System.Windows.Forms.TextBox();
            this.lblMontoEnBonosDPN = new System.Windows.Forms.Label();
            this.txtMontoEnBonos = new System.Windows.Forms.TextBox();
            this.lblMontoEnChequeGerencia = new System.Windows.Forms.Label();
            this.txtMontoEnEfectivo = new System.Windows.Forms.TextBox();
            this.txtMontoAPagar = new System.Windows.Forms.TextBox();
            this.lblCiudadLugar = new System.Windows.Forms.Label();
            this.lblMontoEnCertificados = new System.Windows.Forms.Label();
            this.lblMontoEnBonos = new System.Windows.Forms.Label();
            this.lblMontoEnEfectivo = new System.Windows.Forms.Label();
            this.lblMontoAPagar = new System.Windows.Forms.Label();
            this.pnlDeclaracionOLiquidacion.SuspendLayout();
            this.pnlClasificadorDeIngresos.SuspendLayout();
            this.pnlPeriodoDePago.SuspendLayout();
            this.pnlFormaDePago.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(422, 394);
            this.btnPrevious.TabIndex = 3;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(534, 394);
            this.btnNext.TabIndex = 4;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(310, 394);
            this.btnStore.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(646, 394);
            this.btnExit.TabIndex = 5;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(14, 402);
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(14, 386);
            // 
            // lblFecha
            // 
            this.lblFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFecha.ForeColor = System.Drawing.Color.Navy;
            this.lblFecha.Location = new System.Drawing.Point(17, 33);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(56, 16);
            this.lblFecha.TabIndex = 80;
            this.lblFecha.Text = "Fecha";
            // 
            // lblModeloDeForma02
            // 
            this.lblModeloDeForma02.ForeColor = System.Drawing.Color.Navy;
            this.lblModeloDeForma02.Location = new System.Drawing.Point(370, 35);
            this.lblModeloDeForma02.Name = "lblModeloDeForma02";
            this.lblModeloDeForma02.Size = new System.Drawing.Size(128, 16);
            this.lblModeloDeForma02.TabIndex = 81;
            this.lblModeloDeForma02.Text = "Modelo Forma 02";
            // 
            // dtpFecha
            // 
            this.dtpFecha.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFecha.CustomFormat = "dd/MM/yyyy";
            this.dtpFecha.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFecha.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFecha.Location = new System.Drawing.Point(173, 35);
            this.dtpFecha.Name = "dtpFecha";
            this.dtpFecha.Size = new System.Drawing.Size(112, 20);
            this.dtpFecha.TabIndex = 0;
            this.dtpFecha.Validating += new System.ComponentModel.CancelEventHandler(this.dtpFecha_Validating);
            // 
            // cmbModeloDeForma02
            // 
            this.cmbModeloDeForma02.Location = new System.Drawing.Point(513, 33);
            this.cmbModeloDeForma02.Name = "cmbModeloDeForma02";
            this.cmbModeloDeForma02.Size = new System.Drawing.Size(224, 21);
            this.cmbModeloDeForma02.TabIndex = 1;
            this.cmbModeloDeForma02.Validating += new System.ComponentModel.CancelEventHandler(this.cmbModeloDeForma02_Validating);
            // 
            // lneDatosContribuyente
            // 
            this.lneDatosContribuyente.BackColor = System.Drawing.Color.Transparent;
            this.lneDatosContribuyente.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneDatosContribuyente.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lneDatosContribuyente.ForeColor = System.Drawing.Color.Firebrick;
            this.lneDatosContribuyente.Location = new System.Drawing.Point(16, 8);
            this.lneDatosContribuyente.Name = "lneDatosContribuyente";
            this.lneDatosContribuyente.Size = new System.Drawing.Size(720, 16);
            this.lneDatosContribuyente.TabIndex = 90;
            this.lneDatosContribuyente.Text = "lneDatosContribuyente";
            this.lneDatosContribuyente.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lneNotaDeFechas
            // 
            this.lneNotaDeFechas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lneNotaDeFechas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lneNotaDeFechas.Location = new System.Drawing.Point(16, 354);
            this.lneNotaDeFechas.Name = "lneNotaDeFechas";
            this.lneNotaDeFechas.Size = new System.Drawing.Size(720, 23);
            this.lneNotaDeFechas.TabIndex = 91;
            this.lneNotaDeFechas.Text = "* NOTA:  Si desea que el valor de fecha no se imprima asigne al respectivo campo " +
                "el valor 01/01/1980";
            // 
            // pnlDeclaracionOLiquidacion
            // 
            this.pnlDeclaracionOLiquidacion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lneDeclaracion);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.txtTributo);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lneNota);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblTributo);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.cmbTipoDePago);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.dtpFechaDeclaracion);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.txtNroForma);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.txtTotalPorciones);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblTotalPorciones);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.txtFechaPagoPlazoEnDias);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.txtPorcion1);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.txtNroSerialLiquidacion);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblPorcion1);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblFechaPagoPlazoEnDias);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblFechaDeclaracion);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblNroSerialLiquidacion);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblNroForma);
            this.pnlDeclaracionOLiquidacion.Controls.Add(this.lblTipoDePago);
            this.pnlDeclaracionOLiquidacion.Location = new System.Drawing.Point(16, 57);
            this.pnlDeclaracionOLiquidacion.Name = "pnlDeclaracionOLiquidacion";
            this.pnlDeclaracionOLiquidacion.Size = new System.Drawing.Size(408, 208);
            this.pnlDeclaracionOLiquidacion.TabIndex = 92;
            // 
            // lneDeclaracion
            // 
            this.lneDeclaracion.BackColor = System.Drawing.Color.LightGray;
            this.lneDeclaracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lneDeclaracion.ForeColor = System.Drawing.Color.Maroon;
            this.lneDeclaracion.Location = new System.Drawing.Point(0, 0);
            this.lneDeclaracion.Name = "lneDeclaracion";
            this.lneDeclaracion.Size = new System.Drawing.Size(406, 16);
            this.lneDeclaracion.TabIndex = 129;
            this.lneDeclaracion.Text = "Datos Declaración";
            // 
            // txtTributo
            // 
            this.txtTributo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTributo.Location = new System.Drawing.Point(156, 26);
            this.txtTributo.MaxLength = 2;
            this.txtTributo.Name = "txtTributo";
            this.txtTributo.Size = new System.Drawing.Size(48, 20);
            this.txtTributo.TabIndex = 0;
            // 
            // lneNota
            // 
            this.lneNota.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lneNota.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lneNota.Location = new System.Drawing.Point(274, 133);
            this.lneNota.Name = "lneNota";
            this.lneNota.Size = new System.Drawing.Size(24, 16);
            this.lneNota.TabIndex = 128;
            this.lneNota.Text = "(*)";
            // 
            // lblTributo
            // 
            this.lblTributo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTributo.ForeColor = System.Drawing.Color.Navy;
            this.lblTributo.Location = new System.Drawing.Point(6, 29);
            this.lblTributo.Name = "lblTributo";
            this.lblTributo.Size = new System.Drawing.Size(52, 16);
            this.lblTributo.TabIndex = 63;
            this.lblTributo.Text = "Tributo";
            // 
            // cmbTipoDePago
            // 
            this.cmbTipoDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cmbTipoDePago.Location = new System.Drawing.Point(156, 50);
            this.cmbTipoDePago.Name = "cmbTipoDePago";
            this.cmbTipoDePago.Size = new System.Drawing.Size(184, 21);
            this.cmbTipoDePago.TabIndex = 1;
            this.cmbTipoDePago.Validating += new System.ComponentModel.CancelEventHandler(this.cmbTipoDePago_Validating);
            // 
            // dtpFechaDeclaracion
            // 
            this.dtpFechaDeclaracion.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFechaDeclaracion.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDeclaracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFechaDeclaracion.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDeclaracion.Location = new System.Drawing.Point(156, 127);
            this.dtpFechaDeclaracion.Name = "dtpFechaDeclaracion";
            this.dtpFechaDeclaracion.Size = new System.Drawing.Size(112, 20);
            this.dtpFechaDeclaracion.TabIndex = 5;
            // 
            // txtNroForma
            // 
            this.txtNroForma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtNroForma.Location = new System.Drawing.Point(156, 76);
            this.txtNroForma.MaxLength = 8;
            this.txtNroForma.Name = "txtNroForma";
            this.txtNroForma.Size = new System.Drawing.Size(184, 20);
            this.txtNroForma.TabIndex = 2;
            // 
            // txtTotalPorciones
            // 
            this.txtTotalPorciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtTotalPorciones.Location = new System.Drawing.Point(228, 152);
            this.txtTotalPorciones.MaxLength = 2;
            this.txtTotalPorciones.Name = "txtTotalPorciones";
            this.txtTotalPorciones.Size = new System.Drawing.Size(24, 20);
            this.txtTotalPorciones.TabIndex = 119;
            this.txtTotalPorciones.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTotalPorciones
            // 
            this.lblTotalPorciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTotalPorciones.ForeColor = System.Drawing.Color.Navy;
            this.lblTotalPorciones.Location = new System.Drawing.Point(196, 156);
            this.lblTotalPorciones.Name = "lblTotalPorciones";
            this.lblTotalPorciones.Size = new System.Drawing.Size(24, 16);
            this.lblTotalPorciones.TabIndex = 127;
            this.lblTotalPorciones.Text = "De";
            // 
            // txtFechaPagoPlazoEnDias
            // 
            this.txtFechaPagoPlazoEnDias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtFechaPagoPlazoEnDias.Location = new System.Drawing.Point(156, 178);
            this.txtFechaPagoPlazoEnDias.MaxLength = 15;
            this.txtFechaPagoPlazoEnDias.Name = "txtFechaPagoPlazoEnDias";
            this.txtFechaPagoPlazoEnDias.Size = new System.Drawing.Size(239, 20);
            this.txtFechaPagoPlazoEnDias.TabIndex = 7;
            // 
            // txtPorcion1
            // 
            this.txtPorcion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtPorcion1.Location = new System.Drawing.Point(156, 152);
            this.txtPorcion1.MaxLength = 2;
            this.txtPorcion1.Name = "txtPorcion1";
            this.txtPorcion1.Size = new System.Drawing.Size(24, 20);
            this.txtPorcion1.TabIndex = 6;
            this.txtPorcion1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNroSerialLiquidacion
            // 
            this.txtNroSerialLiquidacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtNroSerialLiquidacion.Location = new System.Drawing.Point(156, 102);
            this.txtNroSerialLiquidacion.MaxLength = 30;
            this.txtNroSerialLiquidacion.Name = "txtNroSerialLiquidacion";
            this.txtNroSerialLiquidacion.Size = new System.Drawing.Size(184, 20);
            this.txtNroSerialLiquidacion.TabIndex = 3;
            // 
            // lblPorcion1
            // 
            this.lblPorcion1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblPorcion1.ForeColor = System.Drawing.Color.Navy;
            this.lblPorcion1.Location = new System.Drawing.Point(6, 152);
            this.lblPorcion1.Name = "lblPorcion1";
            this.lblPorcion1.Size = new System.Drawing.Size(64, 16);
            this.lblPorcion1.TabIndex = 126;
            this.lblPorcion1.Text = "Porción Nº";
            // 
            // lblFechaPagoPlazoEnDias
            // 
            this.lblFechaPagoPlazoEnDias.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFechaPagoPlazoEnDias.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaPagoPlazoEnDias.Location = new System.Drawing.Point(6, 178);
            this.lblFechaPagoPlazoEnDias.Name = "lblFechaPagoPlazoEnDias";
            this.lblFechaPagoPlazoEnDias.Size = new System.Drawing.Size(136, 16);
            this.lblFechaPagoPlazoEnDias.TabIndex = 125;
            this.lblFechaPagoPlazoEnDias.Text = "Fecha Pago/Plazo en días";
            // 
            // lblFechaDeclaracion
            // 
            this.lblFechaDeclaracion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFechaDeclaracion.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDeclaracion.Location = new System.Drawing.Point(6, 127);
            this.lblFechaDeclaracion.Name = "lblFechaDeclaracion";
            this.lblFechaDeclaracion.Size = new System.Drawing.Size(56, 16);
            this.lblFechaDeclaracion.TabIndex = 124;
            this.lblFechaDeclaracion.Text = "Fecha";
            // 
            // lblNroSerialLiquidacion
            // 
            this.lblNroSerialLiquidacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNroSerialLiquidacion.ForeColor = System.Drawing.Color.Navy;
            this.lblNroSerialLiquidacion.Location = new System.Drawing.Point(6, 103);
            this.lblNroSerialLiquidacion.Name = "lblNroSerialLiquidacion";
            this.lblNroSerialLiquidacion.Size = new System.Drawing.Size(120, 16);
            this.lblNroSerialLiquidacion.TabIndex = 123;
            this.lblNroSerialLiquidacion.Text = "Nº Serial o Liquidación";
            // 
            // lblNroForma
            // 
            this.lblNroForma.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblNroForma.ForeColor = System.Drawing.Color.Navy;
            this.lblNroForma.Location = new System.Drawing.Point(6, 77);
            this.lblNroForma.Name = "lblNroForma";
            this.lblNroForma.Size = new System.Drawing.Size(56, 16);
            this.lblNroForma.TabIndex = 122;
            this.lblNroForma.Text = "Nº Forma";
            // 
            // lblTipoDePago
            // 
            this.lblTipoDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTipoDePago.ForeColor = System.Drawing.Color.Navy;
            this.lblTipoDePago.Location = new System.Drawing.Point(6, 52);
            this.lblTipoDePago.Name = "lblTipoDePago";
            this.lblTipoDePago.Size = new System.Drawing.Size(112, 16);
            this.lblTipoDePago.TabIndex = 121;
            this.lblTipoDePago.Text = "Tipo de Pago";
            // 
            // pnlClasificadorDeIngresos
            // 
            this.pnlClasificadorDeIngresos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlClasificadorDeIngresos.Controls.Add(this.lneClasificador);
            this.pnlClasificadorDeIngresos.Controls.Add(this.txtDescripcionDelCodigo);
            this.pnlClasificadorDeIngresos.Controls.Add(this.txtCodigoClasificador);
            this.pnlClasificadorDeIngresos.Controls.Add(this.lblDescripcionDelCodigo);
            this.pnlClasificadorDeIngresos.Controls.Add(this.lblCodigoClasificador);
            this.pnlClasificadorDeIngresos.Location = new System.Drawing.Point(16, 271);
            this.pnlClasificadorDeIngresos.Name = "pnlClasificadorDeIngresos";
            this.pnlClasificadorDeIngresos.Size = new System.Drawing.Size(408, 70);
            this.pnlClasificadorDeIngresos.TabIndex = 93;
            // 
            // lneClasificador
            // 
            this.lneClasificador.BackColor = System.Drawing.Color.LightGray;
            this.lneClasificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lneClasificador.ForeColor = System.Drawing.Color.Maroon;
            this.lneClasificador.Location = new System.Drawing.Point(0, 0);
            this.lneClasificador.Name = "lneClasificador";
            this.lneClasificador.Size = new System.Drawing.Size(404, 16);
            this.lneClasificador.TabIndex = 10;
            this.lneClasificador.Text = "Plan único de cuentas";
            // 
            // txtDescripcionDelCodigo
            // 
            this.txtDescripcionDelCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtDescripcionDelCodigo.Location = new System.Drawing.Point(156, 41);
            this.txtDescripcionDelCodigo.MaxLength = 50;
            this.txtDescripcionDelCodigo.Name = "txtDescripcionDelCodigo";
            this.txtDescripcionDelCodigo.Size = new System.Drawing.Size(239, 20);
            this.txtDescripcionDelCodigo.TabIndex = 1;
            this.txtDescripcionDelCodigo.Text = "Impuesto sobre la renta Personas Jurídicas";
            // 
            // txtCodigoClasificador
            // 
            this.txtCodigoClasificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtCodigoClasificador.Location = new System.Drawing.Point(156, 18);
            this.txtCodigoClasificador.MaxLength = 11;
            this.txtCodigoClasificador.Name = "txtCodigoClasificador";
            this.txtCodigoClasificador.Size = new System.Drawing.Size(144, 20);
            this.txtCodigoClasificador.TabIndex = 0;
            this.txtCodigoClasificador.Text = "301010111";
            // 
            // lblDescripcionDelCodigo
            // 
            this.lblDescripcionDelCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDescripcionDelCodigo.ForeColor = System.Drawing.Color.Navy;
            this.lblDescripcionDelCodigo.Location = new System.Drawing.Point(6, 38);
            this.lblDescripcionDelCodigo.Name = "lblDescripcionDelCodigo";
            this.lblDescripcionDelCodigo.Size = new System.Drawing.Size(128, 16);
            this.lblDescripcionDelCodigo.TabIndex = 9;
            this.lblDescripcionDelCodigo.Text = "Descripción del Código";
            // 
            // lblCodigoClasificador
            // 
            this.lblCodigoClasificador.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCodigoClasificador.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoClasificador.Location = new System.Drawing.Point(6, 20);
            this.lblCodigoClasificador.Name = "lblCodigoClasificador";
            this.lblCodigoClasificador.Size = new System.Drawing.Size(64, 16);
            this.lblCodigoClasificador.TabIndex = 6;
            this.lblCodigoClasificador.Text = "Código";
            // 
            // pnlPeriodoDePago
            // 
            this.pnlPeriodoDePago.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPeriodoDePago.Controls.Add(this.lnePeriodoDePago);
            this.pnlPeriodoDePago.Controls.Add(this.dtpFechaHasta);
            this.pnlPeriodoDePago.Controls.Add(this.dtpFechaDesde);
            this.pnlPeriodoDePago.Controls.Add(this.lblFechaHasta);
            this.pnlPeriodoDePago.Controls.Add(this.lblFechaDesde);
            this.pnlPeriodoDePago.Location = new System.Drawing.Point(440, 60);
            this.pnlPeriodoDePago.Name = "pnlPeriodoDePago";
            this.pnlPeriodoDePago.Size = new System.Drawing.Size(296, 68);
            this.pnlPeriodoDePago.TabIndex = 94;
            // 
            // lnePeriodoDePago
            // 
            this.lnePeriodoDePago.BackColor = System.Drawing.Color.LightGray;
            this.lnePeriodoDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lnePeriodoDePago.ForeColor = System.Drawing.Color.Maroon;
            this.lnePeriodoDePago.Location = new System.Drawing.Point(0, 0);
            this.lnePeriodoDePago.Name = "lnePeriodoDePago";
            this.lnePeriodoDePago.Size = new System.Drawing.Size(292, 16);
            this.lnePeriodoDePago.TabIndex = 11;
            this.lnePeriodoDePago.Text = "Período de Pago";
            // 
            // dtpFechaHasta
            // 
            this.dtpFechaHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFechaHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFechaHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaHasta.Location = new System.Drawing.Point(147, 44);
            this.dtpFechaHasta.Name = "dtpFechaHasta";
            this.dtpFechaHasta.Size = new System.Drawing.Size(112, 20);
            this.dtpFechaHasta.TabIndex = 1;
            // 
            // dtpFechaDesde
            // 
            this.dtpFechaDesde.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFechaDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpFechaDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtpFechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFechaDesde.Location = new System.Drawing.Point(147, 19);
            this.dtpFechaDesde.Name = "dtpFechaDesde";
            this.dtpFechaDesde.Size = new System.Drawing.Size(112, 20);
            this.dtpFechaDesde.TabIndex = 0;
            // 
            // lblFechaHasta
            // 
            this.lblFechaHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFechaHasta.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaHasta.Location = new System.Drawing.Point(6, 47);
            this.lblFechaHasta.Name = "lblFechaHasta";
            this.lblFechaHasta.Size = new System.Drawing.Size(88, 16);
            this.lblFechaHasta.TabIndex = 10;
            this.lblFechaHasta.Text = "Fecha Hasta";
            // 
            // lblFechaDesde
            // 
            this.lblFechaDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFechaDesde.ForeColor = System.Drawing.Color.Navy;
            this.lblFechaDesde.Location = new System.Drawing.Point(6, 24);
            this.lblFechaDesde.Name = "lblFechaDesde";
            this.lblFechaDesde.Size = new System.Drawing.Size(88, 16);
            this.lblFechaDesde.TabIndex = 8;
            this.lblFechaDesde.Text = "Fecha Desde";
            // 
            // pnlFormaDePago
            // 
            this.pnlFormaDePago.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFormaDePago.Controls.Add(this.lneFormaDePago);
            this.pnlFormaDePago.Controls.Add(this.txtCiudadLugar);
            this.pnlFormaDePago.Controls.Add(this.txtMontoEnCertificados);
            this.pnlFormaDePago.Controls.Add(this.txtMontoEnBonosDPN);
            this.pnlFormaDePago.Controls.Add(this.txtMontoEnChequeGerencia);
            this.pnlFormaDePago.Controls.Add(this.lblMontoEnBonosDPN);
            this.pnlFormaDePago.Controls.Add(this.txtMontoEnBonos);
            this.pnlFormaDePago.Controls.Add(this.lblMontoEnChequeGerencia);
            this.pnlFormaDePago.Controls.Add(this.txtMontoEnEfectivo);
            this.pnlFormaDePago.Controls.Add(this.txtMontoAPagar);
            this.pnlFormaDePago.Controls.Add(this.lblCiudadLugar);
            this.pnlFormaDePago.Controls.Add(this.lblMontoEnCertificados);
            this.pnlFormaDePago.Controls.Add(this.lblMontoEnBonos);
            this.pnlFormaDePago.Controls.Add(this.lblMontoEnEfectivo);
            this.pnlFormaDePago.Controls.Add(this.lblMontoAPagar);
            this.pnlFormaDePago.Location = new System.Drawing.Point(440, 134);
            this.pnlFormaDePago.Name = "pnlFormaDePago";
            this.pnlFormaDePago.Size = new System.Drawing.Size(296, 207);
            this.pnlFormaDePago.TabIndex = 95;
            // 
            // lneFormaDePago
            // 
            this.lneFormaDePago.BackColor = System.Drawing.Color.LightGray;
            this.lneFormaDePago.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lneFormaDePago.ForeColor = System.Drawing.Color.Maroon;
            this.lneFormaDePago.Location = new System.Drawing.Point(0, 0);
            this.lneFormaDePago.Name = "lneFormaDePago";
            this.lneFormaDePago.Size = new System.Drawing.Size(293, 16);
            this.lneFormaDePago.TabIndex = 26;
            this.lneFormaDePago.Text = "Forma de Pago";
            // 
            // txtCiudadLugar
            // 
            this.txtCiudadLugar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtCiudadLugar.Location = new System.Drawing.Point(147, 178);
            this.txtCiudadLugar.MaxLength = 25;
            this.txtCiudadLugar.Name = "txtCiudadLugar";
            this.txtCiudadLugar.Size = new System.Drawing.Size(144, 20);
            this.txtCiudadLugar.TabIndex = 6;
            this.txtCiudadLugar.Validating += new System.ComponentModel.CancelEventHandler(this.txtCiudadLugar_Validating);
            // 
            // txtMontoEnCertificados
            // 
            this.txtMontoEnCertificados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMontoEnCertificados.Location = new System.Drawing.Point(147, 67);
            this.txtMontoEnCertificados.MaxLength = 20;
            this.txtMontoEnCertificados.Name = "txtMontoEnCertificados";
            this.txtMontoEnCertificados.Size = new System.Drawing.Size(144, 20);
            this.txtMontoEnCertificados.TabIndex = 2;
            this.txtMontoEnCertificados.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMontoEnBonosDPN
            // 
            this.txtMontoEnBonosDPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMontoEnBonosDPN.Location = new System.Drawing.Point(147, 117);
            this.txtMontoEnBonosDPN.MaxLength = 25;
            this.txtMontoEnBonosDPN.Name = "txtMontoEnBonosDPN";
            this.txtMontoEnBonosDPN.Size = new System.Drawing.Size(144, 20);
            this.txtMontoEnBonosDPN.TabIndex = 4;
            this.txtMontoEnBonosDPN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMontoEnChequeGerencia
            // 
            this.txtMontoEnChequeGerencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMontoEnChequeGerencia.Location = new System.Drawing.Point(147, 43);
            this.txtMontoEnChequeGerencia.MaxLength = 25;
            this.txtMontoEnChequeGerencia.Name = "txtMontoEnChequeGerencia";
            this.txtMontoEnChequeGerencia.Size = new System.Drawing.Size(144, 20);
            this.txtMontoEnChequeGerencia.TabIndex = 1;
            this.txtMontoEnChequeGerencia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMontoEnBonosDPN
            // 
            this.lblMontoEnBonosDPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMontoEnBonosDPN.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoEnBonosDPN.Location = new System.Drawing.Point(6, 121);
            this.lblMontoEnBonosDPN.Name = "lblMontoEnBonosDPN";
            this.lblMontoEnBonosDPN.Size = new System.Drawing.Size(135, 16);
            this.lblMontoEnBonosDPN.TabIndex = 61;
            this.lblMontoEnBonosDPN.Text = "Bonos DPN";
            // 
            // txtMontoEnBonos
            // 
            this.txtMontoEnBonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMontoEnBonos.Location = new System.Drawing.Point(147, 90);
            this.txtMontoEnBonos.MaxLength = 20;
            this.txtMontoEnBonos.Name = "txtMontoEnBonos";
            this.txtMontoEnBonos.Size = new System.Drawing.Size(144, 20);
            this.txtMontoEnBonos.TabIndex = 3;
            this.txtMontoEnBonos.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMontoEnChequeGerencia
            // 
            this.lblMontoEnChequeGerencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMontoEnChequeGerencia.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoEnChequeGerencia.Location = new System.Drawing.Point(6, 45);
            this.lblMontoEnChequeGerencia.Name = "lblMontoEnChequeGerencia";
            this.lblMontoEnChequeGerencia.Size = new System.Drawing.Size(135, 16);
            this.lblMontoEnChequeGerencia.TabIndex = 62;
            this.lblMontoEnChequeGerencia.Text = "Cheque de Gerencia";
            // 
            // txtMontoEnEfectivo
            // 
            this.txtMontoEnEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMontoEnEfectivo.Location = new System.Drawing.Point(147, 18);
            this.txtMontoEnEfectivo.MaxLength = 20;
            this.txtMontoEnEfectivo.Name = "txtMontoEnEfectivo";
            this.txtMontoEnEfectivo.Size = new System.Drawing.Size(144, 20);
            this.txtMontoEnEfectivo.TabIndex = 0;
            this.txtMontoEnEfectivo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMontoAPagar
            // 
            this.txtMontoAPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMontoAPagar.Location = new System.Drawing.Point(147, 145);
            this.txtMontoAPagar.MaxLength = 20;
            this.txtMontoAPagar.Name = "txtMontoAPagar";
            this.txtMontoAPagar.Size = new System.Drawing.Size(144, 20);
            this.txtMontoAPagar.TabIndex = 5;
            this.txtMontoAPagar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCiudadLugar
            // 
            this.lblCiudadLugar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCiudadLugar.ForeColor = System.Drawing.Color.Navy;
            this.lblCiudadLugar.Location = new System.Drawing.Point(6, 178);
            this.lblCiudadLugar.Name = "lblCiudadLugar";
            this.lblCiudadLugar.Size = new System.Drawing.Size(120, 16);
            this.lblCiudadLugar.TabIndex = 25;
            this.lblCiudadLugar.Text = "Ciudad / Lugar";
            // 
            // lblMontoEnCertificados
            // 
            this.lblMontoEnCertificados.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMontoEnCertificados.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoEnCertificados.Location = new System.Drawing.Point(6, 70);
            this.lblMontoEnCertificados.Name = "lblMontoEnCertificados";
            this.lblMontoEnCertificados.Size = new System.Drawing.Size(128, 16);
            this.lblMontoEnCertificados.TabIndex = 24;
            this.lblMontoEnCertificados.Text = "Certificado de Reintegro";
            // 
            // lblMontoEnBonos
            // 
            this.lblMontoEnBonos.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMontoEnBonos.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoEnBonos.Location = new System.Drawing.Point(6, 95);
            this.lblMontoEnBonos.Name = "lblMontoEnBonos";
            this.lblMontoEnBonos.Size = new System.Drawing.Size(135, 16);
            this.lblMontoEnBonos.TabIndex = 21;
            this.lblMontoEnBonos.Text = "Bonos de Exportación";
            // 
            // lblMontoEnEfectivo
            // 
            this.lblMontoEnEfectivo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMontoEnEfectivo.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoEnEfectivo.Location = new System.Drawing.Point(6, 21);
            this.lblMontoEnEfectivo.Name = "lblMontoEnEfectivo";
            this.lblMontoEnEfectivo.Size = new System.Drawing.Size(96, 12);
            this.lblMontoEnEfectivo.TabIndex = 19;
            this.lblMontoEnEfectivo.Text = "Efectivo";
            // 
            // lblMontoAPagar
            // 
            this.lblMontoAPagar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMontoAPagar.ForeColor = System.Drawing.Color.Navy;
            this.lblMontoAPagar.Location = new System.Drawing.Point(6, 146);
            this.lblMontoAPagar.Name = "lblMontoAPagar";
            this.lblMontoAPagar.Size = new System.Drawing.Size(135, 16);
            this.lblMontoAPagar.TabIndex = 18;
            this.lblMontoAPagar.Text = "Monto total a pagar";
            // 
            // frmForma02Input
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 430);
            this.Controls.Add(this.pnlFormaDePago);
            this.Controls.Add(this.pnlPeriodoDePago);
            this.Controls.Add(this.pnlClasificadorDeIngresos);
            this.Controls.Add(this.pnlDeclaracionOLiquidacion);
            this.Controls.Add(this.lneNotaDeFechas);
            this.Controls.Add(this.lneDatosContribuyente);
            this.Controls.Add(this.cmbModeloDeForma02);
            this.Controls.Add(this.dtpFecha);
            this.Controls.Add(this.lblModeloDeForma02);
            this.Controls.Add(this.lblFecha);
            this.Name = "frmForma02Input";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Forma 02";
            this.Controls.SetChildIndex(this.lblFecha, 0);
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblModeloDeForma02, 0);
            this.Controls.SetChildIndex(this.dtpFecha, 0);
            this.Controls.SetChildIndex(this.cmbModeloDeForma02, 0);
            this.Controls.SetChildIndex(this.lneDatosContribuyente, 0);
            this.Controls.SetChildIndex(this.lneNotaDeFechas, 0);
            this.Controls.SetChildIndex(this.pnlDeclaracionOLiquidacion, 0);
            this.Controls.SetChildIndex(this.pnlClasificadorDeIngresos, 0);
            this.Controls.SetChildIndex(this.pnlPeriodoDePago, 0);
            this.Controls.SetChildIndex(this.pnlFormaDePago, 0);
            this.pnlDeclaracionOLiquidacion.ResumeLayout(false);
            this.pnlDeclaracionOLiquidacion.PerformLayout();
            this.pnlClasificadorDeIngresos.ResumeLayout(false);
            this.pnlClasificadorDeIngresos.PerformLayout();
            this.pnlPeriodoDePago.ResumeLayout(false);
            this.pnlFormaDePago.ResumeLayout(false);
            this.pnlFormaDePago.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#region Funciones Base DataEntryForm

		/// <summary>
		/// Reads from insForma02, so it must not be called before InitLookAndFeelAndSetValues has
		/// assigned the navigator.
		/// </summary>
		protected override String TableName()
		{
            return insForma02.GetTableName();
		}

        /// <summary>
        /// Returns a single field name, so Fecha is the only field named as required here.
        /// </summary>
        protected override string RequiredFields()
        {
            return "Fecha";
        }
		#endregion

		#region Funciones Públicas

		/// <summary>
		/// Returns false, and closes the form, when a non-insert action is not allowed on the
		/// current row according to CanBeChoosen. Returns true in every other case, including every
		/// insert.
		/// </summary>
		public bool InitLookAndFeelAndSetValues( eAccionSR valAccion, clsForma02Nav valForma02, Form refCallingForm )
		{
			bool screenIsOk = true;
			mAction = valAccion;

			// Clears the controls to their defaults before any navigator is bound; for non-insert
			// actions, SetFormValuesFromNavigator then overwrites them with the row's values.
			InitDefaultValues();
			mCallingForm = refCallingForm;

			if (mAction == eAccionSR.Insertar)
			{
                insForma02 = new clsForma02Nav();
                insForma02.ClrRecord();
			}
			else
			{   	
				// A null navigator is replaced by a fresh one, so the rest of the method never
				// dereferences null.
				if(valForma02 == null)
				{	
                    valForma02 = new clsForma02Nav();
				}

                insForma02 = valForma02;
                // mActualRow is the row that InitLookAndFeel and PreviousOrNextRecord work from.
                mActualRow = insForma02.CurrentRowIndex(true);
				SetFormValuesFromNavigator();
			}
            InitLookAndFeel();

            // The CanBeChoosen check runs after the look-and-feel setup, and inserts skip it
            // entirely.
            if (mAction != eAccionSR.Insertar && !insForma02.CanBeChoosen(mAction))
			{
				screenIsOk = false;
				Close();
			}
			
			return screenIsOk;
        }

		/// <summary>
		/// Sets the title from the menu name and the action, for example the menu name followed by
		/// " - " and the action text. Fills both combos before ClrFormValues runs.
		/// </summary>
		protected override void InitDefaultValues()
		{
			base.InitDefaultValues();
            this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Forma02) + " - " + LibEAccionSR.ToString(mAction);

            LibPlanilla.FillComboBoxWithIDFileNames(cmbModeloDeForma02, clsForma02Nav.IDPrefix);
            new clsETipoDePago().FillComboBox(ref cmbTipoDePago);

            OutDatosContribuyente();
            ClrFormValues();
            
            lneDatosContribuyente.ForeColor = LibColor.LabelTitleForeColor();
            lneNotaDeFechas.ForeColor       = LibColor.LabelCalculatedFieldForeColor();
            lneNota.ForeColor               = LibColor.LabelCalculatedFieldForeColor();

            DefaultValueNumericFields();
        }

		/// <summary>
		/// In insert mode the navigation buttons are left untouched. Otherwise Next is disabled on
		/// the last row and Previous on the first row.
		/// </summary>
		protected override void InitLookAndFeel()
		{
			if (mAction != eAccionSR.Insertar)
			{
                LibBaseApi.EnableControl(btnNext,       !insForma02.IsLastRow(mActualRow));
                LibBaseApi.EnableControl(btnPrevious,   !insForma02.IsFirstRow(mActualRow));
			}
		}

        /// <summary>
        /// Must run before PuedoGrabar, InsertRecord or UpdateRecord, since those read the
        /// navigator, not the controls. Numeric text goes through LibConvert, and the payment type
        /// is mapped from the combo's text through clsETipoDePago.ToInt. txtLastModified is display
        /// only and is never copied back.
        /// </summary>
        private void SetNavigatorValuesFromForm()
        {
            insForma02.Fecha                = dtpFecha.Value;
            insForma02.ModeloDeForma02      = LibPlanilla.SelectedElementInComboToModeloPlanilla(cmbModeloDeForma02, clsForma02Nav.IDPrefix);
            insForma02.TipoDePago           = (eTipoDePago)new clsETipoDePago().ToInt(cmbTipoDePago.Text);
            insForma02.NroForma             = txtNroForma.Text;
            insForma02.NroSerialLiquidacion = txtNroSerialLiquidacion.Text;
            insForma02.FechaDeclaracion     = dtpFechaDeclaracion.Value;
            insForma02.Porcion1             = LibConvert.ToInt(txtPorcion1.Text);
            insForma02.TotalPorciones       = LibConvert.ToInt(txtTotalPorciones.Text);
            insForma02.FechaPagoPlazoEnDias = txtFechaPagoPlazoEnDias.Text;
            insForma02.CodigoClasificador   = txtCodigoClasificador.Text;
            insForma02.DescripcionDelCodigo = txtDescripcionDelCodigo.Text;
            insForma02.FechaDesde           = dtpFechaDesde.Value;
            insForma02.FechaHasta           = dtpFechaHasta.Value;
            insForma02.MontoAPagar          = LibConvert.ToDec(txtMontoAPagar.Text);
            insForma02.MontoEnEfectivo      = LibConvert.ToDec(txtMontoEnEfectivo.Text);
            insForma02.MontoEnBonos         = LibConvert.ToDec(txtMontoEnBonos.Text);
            insForma02.MontoEnCertificados  = LibConvert.ToDec(txtMontoEnCertificados.Text);
            insForma02.CiudadLugar          = txtCiudadLugar.Text;
            insForma02.MontoEnBonosDPN      = LibConvert.ToDec(txtMontoEnBonosDPN.Text);
            insForma02.MontoEnChequeGerencia= LibConvert.ToDec(txtMontoEnChequeGerencia.Text);
            insForma02.Tributo              = txtTributo.Text;

             
        }

        /// <summary>
        /// Mirrors SetNavigatorValuesFromForm field for field. Amounts are shown with 2 decimals,
        /// portions as plain integers, and txtLastModified gets the navigator's last-modified text.
        /// </summary>
        private void SetFormValuesFromNavigator()
        {
            dtpFecha.Value          = insForma02.Fecha;
            LibPlanilla.SelectModeloPlanillaInComboBox(cmbModeloDeForma02, insForma02.ModeloDeForma02);
            LibBaseApi.SelectElementInComboBox(cmbTipoDePago, insForma02.TipoDePagoAsString);
            txtNroForma.Text            = insForma02.NroForma;
            txtNroSerialLiquidacion.Text= insForma02.NroSerialLiquidacion;
            dtpFechaDeclaracion.Value   = insForma02.FechaDeclaracion;
            txtPorcion1.Text            = LibConvert.ToStr(insForma02.Porcion1);
            txtTotalPorciones.Text      = LibConvert.ToStr(insForma02.TotalPorciones);
            txtFechaPagoPlazoEnDias.Text= insForma02.FechaPagoPlazoEnDias;
            txtCodigoClasificador.Text  = insForma02.CodigoClasificador;
            txtDescripcionDelCodigo.Text= insForma02.DescripcionDelCodigo;
            dtpFechaDesde.Value         = insForma02.FechaDesde;
            dtpFechaHasta.Value         = insForma02.FechaHasta;
            txtMontoAPagar.Text         = LibConvert.ToStr(insForma02.MontoAPagar, 2);
            txtMontoEnEfectivo.Text     = LibConvert.ToStr(insForma02.MontoEnEfectivo, 2);
            txtMontoEnBonos.Text        = LibConvert.ToStr(insForma02.MontoEnBonos, 2);
            txtMontoEnCertificados.Text = LibConvert.ToStr(insForma02.MontoEnCertificados, 2);
            txtCiudadLugar.Text         = insForma02.CiudadLugar;
            txtLastModified.Text        = insForma02.TextDateLastModifiedForInput();
            txtMontoEnBonosDPN.Text     = LibConvert.ToStr(insForma02.MontoEnBonosDPN, 2);
            txtMontoEnChequeGerencia.Text=LibConvert.ToStr(insForma02.MontoEnChequeGerencia, 2);
            txtTributo.Text             = insForma02.Tributo;


        }       

        /// <summary>
        /// The two portion fields get LibConvert.ToStr(0), while every amount field gets
        /// LibBaseApi.PromptZero().
        /// </summary>
        private void DefaultValueNumericFields()
        {
            txtPorcion1.Text = LibConvert.ToStr(0);
            txtTotalPorciones.Text = LibConvert.ToStr(0);
            txtMontoAPagar.Text = LibBaseApi.PromptZero();
            txtMontoEnEfectivo.Text = LibBaseApi.PromptZero();
            txtMontoEnBonos.Text = LibBaseApi.PromptZero();
            txtMontoEnCertificados.Text = LibBaseApi.PromptZero();
            txtMontoEnBonosDPN.Text = LibBaseApi.PromptZero();
            txtMontoEnChequeGerencia.Text = LibBaseApi.PromptZero();
        }

        /// <summary>
        /// The classifier code depends on the current company: 301010111 with the Jurídicas
        /// description for a legal person, otherwise 301030108 with the Naturales description. Form
        /// number defaults to "13", and numeric fields are reset last.
        /// </summary>
        protected override void ClrFormValues()
        {
            base.ClrFormValues();

            if (clsCompaniaActual.EsUnaPersonaJuridica())
            {
                txtCodigoClasificador.Text = "301010111";
                txtDescripcionDelCodigo.Text = "Impuesto sobre la Renta Personas Jurídicas";
            }
            else
            {
                txtCodigoClasificador.Text = "301030108";
                txtDescripcionDelCodigo.Text = "Impuesto sobre la Renta Personas Naturales";
            }

            txtNroForma.Text = "13";
            DefaultValueNumericFields();
        }

		/// <summary>
		/// Returns true only when InsertRecord or UpdateRecord succeeds. If PuedoGrabar refuses,
		/// nothing is stored, ok stays false and no message is shown from here.
		/// </summary>
		protected override bool StoreRecord(bool valStoreAndExit)
		{
			string acErrorLeibleMessage = ""; 
			bool   ok = false;

			switch (mAction)
			{
				case eAccionSR.Insertar:
                {
                    SetNavigatorValuesFromForm();                    
                    // Runs after the copy because it reads the model and amounts from the
                    // navigator. It only warns and never blocks the insert.
                    MandaMensajeEnFuncionDelModeloDePlanillaEscogido();

                    if (insForma02.PuedoGrabar())
					{
						ok = insForma02.InsertRecord( ref acErrorLeibleMessage );
						if (ok)
						{
                            // Printing is offered only after a successful store.
                            if(clsLibDer.DeseaImprimirLaPlanilla(insForma02.MessageName()))
                                EjecutaProcesosdeImpresionPlanilla();

							// Clears the controls for the next insert; the navigator itself is not
							// cleared.
							ClrFormValues();
						}
						else
						{
							LibMsg.ValidationError(this, acErrorLeibleMessage, insForma02.MessageName());
						}
					}
					dtpFecha.Focus();
					break;
				}
				case eAccionSR.Modificar:
                {
                    SetNavigatorValuesFromForm();

                    if (insForma02.PuedoGrabar())
					{
                        ok = insForma02.UpdateRecord(eAccionSR.Modificar, ref acErrorLeibleMessage);
						if (ok)
						{
                            if(clsLibDer.DeseaImprimirLaPlanilla(insForma02.MessageName()))
                                EjecutaProcesosdeImpresionPlanilla();

							// On store-and-exit, the action is switched to MostrarConBotonCancelar
							// before Close.
							if (valStoreAndExit)
							{
								mAction = eAccionSR.MostrarConBotonCancelar;
								Close();
							}
							else
							{
								ClrFormValues();
							}
						}
						else
						{
							LibMsg.ValidationError(this, acErrorLeibleMessage, insForma02.MessageName());
						}
						if (!valStoreAndExit)
						{
							dtpFecha.Focus();
						}
					}
					dtpFecha.Focus();
					break;
				}
				// DeleteRecord's result is not checked; the form closes regardless.
				case eAccionSR.Borrar:
				{
                    SetNavigatorValuesFromForm();
                    insForma02.DeleteRecord();
					Close();
					break;
				}
				default:
				{
					LibMsg.Warning("Falta Programarlo para esta acción");
					break;
				}
			}
			return ok;
        }

        /// <summary>
        /// Only in Modificar mode is the current row saved first; if that save returns false, the
        /// form stays on the current row. For other actions the move happens without saving.
        /// </summary>
        protected override void PreviousOrNextRecord(bool valPrevious)
        {
            bool isDataStoreOk = true;

            if (mAction == eAccionSR.Modificar)
            {
                isDataStoreOk = StoreRecord(false);
            }
            if (isDataStoreOk)
            {
                ClrFormValues();

                if (valPrevious)
                    insForma02.PrevRow(ref mActualRow);
                else
                    insForma02.NextRow(ref mActualRow);

                // After moving, the controls are reloaded and the buttons recomputed from the new
                // mActualRow. If the new row cannot be chosen for the current action, the action
                // becomes MostrarConBotonRetornar and the form closes.
                SetFormValuesFromNavigator();

                InitLookAndFeel();
                if (!insForma02.CanBeChoosen(mAction))
                {                    
                    mAction = eAccionSR.MostrarConBotonRetornar;
                    Close();
                }
            }
        }

		#endregion //Funciones Públicas

        /// <summary>
        /// Skipped in Mostrar and Borrar. Otherwise it opens a selection list filtered by the typed
        /// text: a chosen city replaces the text, and a cancelled list sets e.Cancel so focus stays
        /// in the field. An exception is shown and does not cancel validation.
        /// </summary>
        private void txtCiudadLugar_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (mAction != eAccionSR.Mostrar && mAction != eAccionSR.Borrar)
                {
                    clsCiudadNav ciu = new clsCiudadNav();
                    ciu.NombreCiudad = txtCiudadLugar.Text;
                    if (ciu.ShowListSelect("NombreCiudad", txtCiudadLugar.Text))
                        txtCiudadLugar.Text = ciu.NombreCiudad;
                    else
                        e.Cancel = true;
                }       
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
                return;
            }
        }

        /// <summary>
        /// The navigator's IsValidFecha check runs only if the base date check passed. Its message
        /// is shown and focus is held. This uses insForma02, so the navigator must already be
        /// bound.
        /// </summary>
        private void dtpFecha_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                base.ValidateDateField(sender, e);
                if (!e.Cancel)
                {
                    string errMsg = "";
                    if (!insForma02.IsValidFecha(mAction, dtpFecha.Value, ref errMsg))
                    {
                        e.Cancel = true;
                        LibMsg.ValidationError(this, errMsg, insForma02.MessageName());
                    }
                }
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
                return;
            }
        }

        /// <summary>
        /// Looks the record up by insForma02.Consecutivo in a separate navigator, so the entry
        /// navigator's row is not moved. If the lookup fails, nothing is shown; otherwise a modal
        /// print form owned by this form opens.
        /// </summary>
        private void EjecutaProcesosdeImpresionPlanilla()
        {
            frmForma02Imprimir forma02Imprimir;
            clsForma02Nav forma02Imprimir1 = new clsForma02Nav();
            if (forma02Imprimir1.BuscaLaPlanillaParaImprimir(insForma02.Consecutivo))
            {
                forma02Imprimir = new frmForma02Imprimir();
                forma02Imprimir.StartPosition = FormStartPosition.CenterParent;
                forma02Imprimir.InitLookAndFeelAndSetValues(eAccionSR.Imprimir, forma02Imprimir1, this);
                forma02Imprimir.ShowDialog(this);
            }
        }

        /// <summary>
        /// e is never set here, so this handler never cancels focus itself; exceptions are only
        /// shown.
        /// </summary>
        private void cmbTipoDePago_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                LibBaseApi.ValidateTextInCombo(cmbTipoDePago);
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        /// <summary>
        /// Same pattern as cmbTipoDePago_Validating, applied to the model combo.
        /// </summary>
        private void cmbModeloDeForma02_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                LibBaseApi.ValidateTextInCombo(cmbModeloDeForma02);
            }
            catch (Exception ex)
            {
                LibError.Show(ex);
            }
        }

        private void OutDatosContribuyente()
        {
            String acTextoCompleto = clsCompaniaActual.NumeroDeRIFYNombreParaInput;
            lneDatosContribuyente.Text = acTextoCompleto;
        }

        /// <summary>
        /// Warns only when the chosen model is not "FORM02_F2008_Graficheck" and either the Cheque
        /// de Gerencia or the Bonos DPN amount is non-zero. For example, another model with DPN 100
        /// warns, while the Graficheck model with the same amounts does not.
        /// </summary>
        private void MandaMensajeEnFuncionDelModeloDePlanillaEscogido()
        {
            if (insForma02.ModeloDeForma02 != "FORM02_F2008_Graficheck")
            {
                if (insForma02.MontoEnChequeGerencia != 0 || insForma02.MontoEnBonosDPN != 0)
                {
                    LibMsg.Warning("Verifique la Forma 02 sobre la que va a imprimir, ya que los valores de Cheque de Gerencia y Bonos DPN no se imprimen en todos los modelos de esta planilla. Igualmente verifique, si aplica, que se haya ingresado el valor que identifica el tributo a cancelar.");
                }
            }
        }

        #region Variables
        /// <summary>
        /// Holds the record or rows being edited. It is null until InitLookAndFeelAndSetValues runs
        /// and again after Dispose.
        /// </summary>
        private clsForma02Nav insForma02;
        private System.Windows.Forms.Label lblFecha;
        private System.Windows.Forms.Label lblModeloDeForma02;
        private System.Windows.Forms.DateTimePicker dtpFecha;
        private System.Windows.Forms.ComboBox cmbModeloDeForma02;
        private System.Windows.Forms.Label lneDatosContribuyente;
        private System.Windows.Forms.Label lneNotaDeFechas;
        private System.Windows.Forms.Panel pnlDeclaracionOLiquidacion;
        private System.Windows.Forms.Label lneNota;
        private System.Windows.Forms.ComboBox cmbTipoDePago;
        private System.Windows.Forms.DateTimePicker dtpFechaDeclaracion;
        private System.Windows.Forms.TextBox txtNroForma;
        private System.Windows.Forms.TextBox txtTotalPorciones;
        private System.Windows.Forms.Label lblTotalPorciones;
        private System.Windows.Forms.TextBox txtFechaPagoPlazoEnDias;
        private System.Windows.Forms.TextBox txtPorcion1;
        private System.Windows.Forms.TextBox txtNroSerialLiquidacion;
        private System.Windows.Forms.Label lblPorcion1;
        private System.Windows.Forms.Label lblFechaPagoPlazoEnDias;
        private System.Windows.Forms.Label lblFechaDeclaracion;
        private System.Windows.Forms.Label lblNroSerialLiquidacion;
        private System.Windows.Forms.Label lblNroForma;
        private System.Windows.Forms.Label lblTipoDePago;
        private System.Windows.Forms.Panel pnlClasificadorDeIngresos;
        private System.Windows.Forms.TextBox txtDescripcionDelCodigo;
        private System.Windows.Forms.TextBox txtCodigoClasificador;
        private System.Windows.Forms.Label lblDescripcionDelCodigo;
        private System.Windows.Forms.Label lblCodigoClasificador;
        private System.Windows.Forms.Panel pnlPeriodoDePago;
        private System.Windows.Forms.DateTimePicker dtpFechaHasta;
        private System.Windows.Forms.DateTimePicker dtpFechaDesde;
        private System.Windows.Forms.Label lblFechaHasta;
        private System.Windows.Forms.Label lblFechaDesde;
        private System.Windows.Forms.Panel pnlFormaDePago;
        private System.Windows.Forms.TextBox txtCiudadLugar;
        private System.Windows.Forms.TextBox txtMontoEnCertificados;
        private System.Windows.Forms.TextBox txtMontoEnBonos;
        private System.Windows.Forms.TextBox txtMontoEnEfectivo;
        private System.Windows.Forms.TextBox txtMontoAPagar;
        private System.Windows.Forms.Label lblCiudadLugar;
        private System.Windows.Forms.Label lblMontoEnCertificados;
        private System.Windows.Forms.Label lblMontoEnBonos;
        private System.Windows.Forms.Label lblMontoEnEfectivo;
        private System.Windows.Forms.Label lblMontoAPagar;
        private System.Windows.Forms.Label lneDeclaracion;
        private System.Windows.Forms.Label lneClasificador;
        private System.Windows.Forms.Label lnePeriodoDePago;
        private System.Windows.Forms.Label lneFormaDePago;
        private System.Windows.Forms.Label lblMontoEnBonosDPN;
        private System.Windows.Forms.Label lblMontoEnChequeGerencia;
        private System.Windows.Forms.Label lblTributo;
        private System.Windows.Forms.TextBox txtMontoEnBonosDPN;
        private System.Windows.Forms.TextBox txtMontoEnChequeGerencia;
        private System.Windows.Forms.TextBox txtTributo;
        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
