/*
 * A Windows Forms input form for inserting, editing, viewing or deleting one local currency
 * record: country, currency, previous currency, conversion factor, decimal count, validity range
 * and a label flag. InitLookAndFeelAndSetValues must run first, because it sets the action,
 * creates or adopts the clsMonedaLocalNav navigator held in insMonedaLocal, and copies that record
 * into the controls. The field Validating handlers open lookup lists and ask the navigator to
 * check values. They cancel the focus change when a check fails. StoreRecord copies the controls
 * back into the navigator and then inserts, updates or deletes, while PreviousOrNextRecord saves
 * edits before moving to another row.
 */
using System;
using System.Windows.Forms;
using LibCyretra.DefGen;
using LibCyretra.Base;
using LibCyretra.Navigator;
using System.ComponentModel;
using System.Drawing;

public partial class frmMonedaLocalInput : LibFrmBaseInput
{
    /// <summary>
    /// Navigator for the record being shown, shared by every override and handler. It stays null
    /// until InitLookAndFeelAndSetValues assigns it, so TableName and the validating handlers
    /// depend on that call having happened.
    /// </summary>
    private clsMonedaLocalNav insMonedaLocal;
    private System.Windows.Forms.Label lblCodigoPais;
    private System.Windows.Forms.Label lblCodigoMoneda;
    private System.Windows.Forms.Label lblFactorDeConversion;
    private System.Windows.Forms.Label lblNumeroDecimales;
    private System.Windows.Forms.Label lblCodigoMonedaAnt;
    private System.Windows.Forms.Label lblVigenteDesde;
    private System.Windows.Forms.Label lblVigenteHasta;
    private System.Windows.Forms.TextBox txtCodigoPais;
    private System.Windows.Forms.TextBox txtCodigoMoneda;
    private System.Windows.Forms.TextBox txtFactorDeConversion;
    private System.Windows.Forms.TextBox txtNumeroDecimales;
    private System.Windows.Forms.TextBox txtCodigoMonedaAnt;
    private System.Windows.Forms.DateTimePicker dtpVigenteDesde;
    private System.Windows.Forms.DateTimePicker dtpVigenteHasta;
    private System.Windows.Forms.CheckBox chkMostrarEtiquetaMoneda;
    /// <summary>
    /// The name labels show the names that belong to the codes typed beside them. They are labels,
    /// so the user can only change them by picking a code.
    /// </summary>
    private System.Windows.Forms.Label lneNombrePais;
    private System.Windows.Forms.Label lneNombreMoneda;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lneNombreMonedaAnt;
    private System.ComponentModel.IContainer components = null;

    public frmMonedaLocalInput()
    {
        // Setup errors are caught and passed to LibError.Show, so the exception does not propagate
        // out of the constructor.
        try
        {
            InitializeComponent();
            WriteFieldEvents();
            // This runs after InitializeComponent because it overrides the DarkGoldenrod colour
            // that the designer code gives the name labels.
            DeactivateCalculatedFields();
        }
        catch (System.Exception error)
        {
            LibError.Show(error);
        }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Only the reference to the navigator is dropped here; the navigator itself is not
            // disposed.
            insMonedaLocal = null;
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
            this.lblCodigoPais = new System.Windows.Forms.Label();
            this.txtCodigoPais = new System.Windows.Forms.TextBox();
            this.lblCodigoMoneda = new System.Windows.Forms.Label();
            this.txtCodigoMoneda = new System.Windows.Forms.TextBox();
            this.lblFactorDeConversion = new System.Windows.Forms.Label();
            this.txtFactorDeConversion = new System.Windows.Forms.TextBox();
            this.lblNumeroDecimales = new System.Windows.Forms.Label();
            this.txtNumeroDecimales = new System.Windows.Forms.TextBox();
            this.lblCodigoMonedaAnt = new System.Windows.Forms.Label();
            this.txtCodigoMonedaAnt = new System.Windows.Forms.TextBox();
            this.lblVigenteDesde = new System.Windows.Forms.Label();
            this.dtpVigenteDesde = new System.Windows.Forms.DateTimePicker();
            this.lblVigenteHasta = new System.Windows.Forms.Label();
            this.dtpVigenteHasta = new System.Windows.Forms.DateTimePicker();
            this.chkMostrarEtiquetaMoneda = new System.Windows.Forms.CheckBox();
            this.lneNombrePais = new System.Windows.Forms.Label();
            this.lneNombreMoneda = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lneNombreMonedaAnt = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(247, 198);
            this.btnPrevious.TabIndex = 16;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(343, 198);
            this.btnNext.TabIndex = 17;
            // 
            // btnStore
            // 
            this.btnStore.Location = new System.Drawing.Point(151, 198);
            this.btnStore.TabIndex = 15;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(439, 198);
            this.btnExit.TabIndex = 18;
            // 
            // txtLastModified
            // 
            this.txtLastModified.Location = new System.Drawing.Point(2, 206);
            this.txtLastModified.TabIndex = 14;
            // 
            // lblLastModified
            // 
            this.lblLastModified.Location = new System.Drawing.Point(2, 190);
            this.lblLastModified.TabIndex = 13;
            // 
            // lblCodigoPais
            // 
            this.lblCodigoPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoPais.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoPais.Location = new System.Drawing.Point(4, 8);
            this.lblCodigoPais.Name = "lblCodigoPais";
            this.lblCodigoPais.Size = new System.Drawing.Size(132, 16);
            this.lblCodigoPais.TabIndex = 0;
            this.lblCodigoPais.Text = "País";
            // 
            // txtCodigoPais
            // 
            this.txtCodigoPais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoPais.Location = new System.Drawing.Point(138, 6);
            this.txtCodigoPais.MaxLength = 4;
            this.txtCodigoPais.Name = "txtCodigoPais";
            this.txtCodigoPais.Size = new System.Drawing.Size(42, 20);
            this.txtCodigoPais.TabIndex = 1;
            this.txtCodigoPais.Validating += new System.ComponentModel.CancelEventHandler(this.txtCodigoPais_Validating);
            // 
            // lblCodigoMoneda
            // 
            this.lblCodigoMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoMoneda.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoMoneda.Location = new System.Drawing.Point(4, 33);
            this.lblCodigoMoneda.Name = "lblCodigoMoneda";
            this.lblCodigoMoneda.Size = new System.Drawing.Size(132, 16);
            this.lblCodigoMoneda.TabIndex = 3;
            this.lblCodigoMoneda.Text = "Moneda";
            // 
            // txtCodigoMoneda
            // 
            this.txtCodigoMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoMoneda.Location = new System.Drawing.Point(138, 31);
            this.txtCodigoMoneda.MaxLength = 4;
            this.txtCodigoMoneda.Name = "txtCodigoMoneda";
            this.txtCodigoMoneda.Size = new System.Drawing.Size(42, 20);
            this.txtCodigoMoneda.TabIndex = 4;
            this.txtCodigoMoneda.Validating += new System.ComponentModel.CancelEventHandler(this.txtCodigoMoneda_Validating);
            // 
            // lblFactorDeConversion
            // 
            this.lblFactorDeConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFactorDeConversion.ForeColor = System.Drawing.Color.Navy;
            this.lblFactorDeConversion.Location = new System.Drawing.Point(4, 83);
            this.lblFactorDeConversion.Name = "lblFactorDeConversion";
            this.lblFactorDeConversion.Size = new System.Drawing.Size(132, 16);
            this.lblFactorDeConversion.TabIndex = 9;
            this.lblFactorDeConversion.Text = "Factor de Conversión";
            // 
            // txtFactorDeConversion
            // 
            this.txtFactorDeConversion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFactorDeConversion.Location = new System.Drawing.Point(138, 81);
            this.txtFactorDeConversion.MaxLength = 25;
            this.txtFactorDeConversion.Name = "txtFactorDeConversion";
            this.txtFactorDeConversion.Size = new System.Drawing.Size(120, 20);
            this.txtFactorDeConversion.TabIndex = 10;
            this.txtFactorDeConversion.Text = "0.00";
            this.txtFactorDeConversion.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFactorDeConversion.Leave += new System.EventHandler(this.txtFactorDeConversion_Leave);
            this.txtFactorDeConversion.Validating += new System.ComponentModel.CancelEventHandler(this.txtFactorDeConversion_Validating);
            // 
            // lblNumeroDecimales
            // 
            this.lblNumeroDecimales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroDecimales.ForeColor = System.Drawing.Color.Navy;
            this.lblNumeroDecimales.Location = new System.Drawing.Point(4, 107);
            this.lblNumeroDecimales.Name = "lblNumeroDecimales";
            this.lblNumeroDecimales.Size = new System.Drawing.Size(132, 16);
            this.lblNumeroDecimales.TabIndex = 33;
            this.lblNumeroDecimales.Text = "Número de decimales";
            // 
            // txtNumeroDecimales
            // 
            this.txtNumeroDecimales.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumeroDecimales.Location = new System.Drawing.Point(138, 106);
            this.txtNumeroDecimales.MaxLength = 10;
            this.txtNumeroDecimales.Name = "txtNumeroDecimales";
            this.txtNumeroDecimales.Size = new System.Drawing.Size(42, 20);
            this.txtNumeroDecimales.TabIndex = 4;
            this.txtNumeroDecimales.Text = "0";
            this.txtNumeroDecimales.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCodigoMonedaAnt
            // 
            this.lblCodigoMonedaAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigoMonedaAnt.ForeColor = System.Drawing.Color.Navy;
            this.lblCodigoMonedaAnt.Location = new System.Drawing.Point(4, 59);
            this.lblCodigoMonedaAnt.Name = "lblCodigoMonedaAnt";
            this.lblCodigoMonedaAnt.Size = new System.Drawing.Size(132, 16);
            this.lblCodigoMonedaAnt.TabIndex = 6;
            this.lblCodigoMonedaAnt.Text = "Moneda Anterior";
            // 
            // txtCodigoMonedaAnt
            // 
            this.txtCodigoMonedaAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoMonedaAnt.Location = new System.Drawing.Point(138, 56);
            this.txtCodigoMonedaAnt.MaxLength = 4;
            this.txtCodigoMonedaAnt.Name = "txtCodigoMonedaAnt";
            this.txtCodigoMonedaAnt.Size = new System.Drawing.Size(42, 20);
            this.txtCodigoMonedaAnt.TabIndex = 7;
            this.txtCodigoMonedaAnt.Validating += new System.ComponentModel.CancelEventHandler(this.txtCodigoMonedaAnt_Validating);
            // 
            // lblVigenteDesde
            // 
            this.lblVigenteDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVigenteDesde.ForeColor = System.Drawing.Color.Navy;
            this.lblVigenteDesde.Location = new System.Drawing.Point(2, 21);
            this.lblVigenteDesde.Name = "lblVigenteDesde";
            this.lblVigenteDesde.Size = new System.Drawing.Size(47, 16);
            this.lblVigenteDesde.TabIndex = 1;
            this.lblVigenteDesde.Text = "Desde";
            // 
            // dtpVigenteDesde
            // 
            this.dtpVigenteDesde.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpVigenteDesde.CustomFormat = "dd/MM/yyyy";
            this.dtpVigenteDesde.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpVigenteDesde.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpVigenteDesde.Location = new System.Drawing.Point(57, 19);
            this.dtpVigenteDesde.Name = "dtpVigenteDesde";
            this.dtpVigenteDesde.Size = new System.Drawing.Size(83, 20);
            this.dtpVigenteDesde.TabIndex = 2;
            this.dtpVigenteDesde.Validating += new System.ComponentModel.CancelEventHandler(this.dtpVigenteDesde_Validating);
            // 
            // lblVigenteHasta
            // 
            this.lblVigenteHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVigenteHasta.ForeColor = System.Drawing.Color.Navy;
            this.lblVigenteHasta.Location = new System.Drawing.Point(184, 21);
            this.lblVigenteHasta.Name = "lblVigenteHasta";
            this.lblVigenteHasta.Size = new System.Drawing.Size(47, 16);
            this.lblVigenteHasta.TabIndex = 3;
            this.lblVigenteHasta.Text = "Hasta";
            // 
            // dtpVigenteHasta
            // 
            this.dtpVigenteHasta.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpVigenteHasta.CustomFormat = "dd/MM/yyyy";
            this.dtpVigenteHasta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpVigenteHasta.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpVigenteHasta.Location = new System.Drawing.Point(235, 19);
            this.dtpVigenteHasta.Name = "dtpVigenteHasta";
            this.dtpVigenteHasta.Size = new System.Drawing.Size(83, 20);
            this.dtpVigenteHasta.TabIndex = 4;
            this.dtpVigenteHasta.Validating += new System.ComponentModel.CancelEventHandler(this.dtpVigenteHasta_Validating);
            // 
            // chkMostrarEtiquetaMoneda
            // 
            this.chkMostrarEtiquetaMoneda.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkMostrarEtiquetaMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMostrarEtiquetaMoneda.ForeColor = System.Drawing.Color.Navy;
            this.chkMostrarEtiquetaMoneda.Location = new System.Drawing.Point(360, 134);
            this.chkMostrarEtiquetaMoneda.Name = "chkMostrarEtiquetaMoneda";
            this.chkMostrarEtiquetaMoneda.Size = new System.Drawing.Size(167, 20);
            this.chkMostrarEtiquetaMoneda.TabIndex = 12;
            this.chkMostrarEtiquetaMoneda.Text = "Mostrar Etiqueta Moneda";
            // 
            // lneNombrePais
            // 
            this.lneNombrePais.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneNombrePais.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lneNombrePais.Location = new System.Drawing.Point(184, 8);
            this.lneNombrePais.Name = "lneNombrePais";
            this.lneNombrePais.Size = new System.Drawing.Size(415, 16);
            this.lneNombrePais.TabIndex = 2;
            // 
            // lneNombreMoneda
            // 
            this.lneNombreMoneda.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneNombreMoneda.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lneNombreMoneda.Location = new System.Drawing.Point(184, 33);
            this.lneNombreMoneda.Name = "lneNombreMoneda";
            this.lneNombreMoneda.Size = new System.Drawing.Size(415, 16);
            this.lneNombreMoneda.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblVigenteDesde);
            this.panel1.Controls.Add(this.lblVigenteHasta);
            this.panel1.Controls.Add(this.dtpVigenteHasta);
            this.panel1.Controls.Add(this.dtpVigenteDesde);
            this.panel1.Location = new System.Drawing.Point(6, 133);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(323, 45);
            this.panel1.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.LightGray;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Firebrick;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(322, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Vigencia de Moneda";
            // 
            // lneNombreMonedaAnt
            // 
            this.lneNombreMonedaAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lneNombreMonedaAnt.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.lneNombreMonedaAnt.Location = new System.Drawing.Point(184, 58);
            this.lneNombreMonedaAnt.Name = "lneNombreMonedaAnt";
            this.lneNombreMonedaAnt.Size = new System.Drawing.Size(415, 16);
            this.lneNombreMonedaAnt.TabIndex = 8;
            // 
            // frmMonedaLocalInput
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(532, 225);
            this.Controls.Add(this.chkMostrarEtiquetaMoneda);
            this.Controls.Add(this.lneNombreMonedaAnt);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNumeroDecimales);
            this.Controls.Add(this.lblNumeroDecimales);
            this.Controls.Add(this.lneNombreMoneda);
            this.Controls.Add(this.lneNombrePais);
            this.Controls.Add(this.lblCodigoPais);
            this.Controls.Add(this.txtCodigoPais);
            this.Controls.Add(this.lblCodigoMoneda);
            this.Controls.Add(this.txtCodigoMoneda);
            this.Controls.Add(this.txtCodigoMonedaAnt);
            this.Controls.Add(this.lblCodigoMonedaAnt);
            this.Controls.Add(this.txtFactorDeConversion);
            this.Controls.Add(this.lblFactorDeConversion);
            this.Name = "frmMonedaLocalInput";
            this.Controls.SetChildIndex(this.lblLastModified, 0);
            this.Controls.SetChildIndex(this.txtLastModified, 0);
            this.Controls.SetChildIndex(this.btnPrevious, 0);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnStore, 0);
            this.Controls.SetChildIndex(this.btnExit, 0);
            this.Controls.SetChildIndex(this.lblFactorDeConversion, 0);
            this.Controls.SetChildIndex(this.txtFactorDeConversion, 0);
            this.Controls.SetChildIndex(this.lblCodigoMonedaAnt, 0);
            this.Controls.SetChildIndex(this.txtCodigoMonedaAnt, 0);
            this.Controls.SetChildIndex(this.txtCodigoMoneda, 0);
            this.Controls.SetChildIndex(this.lblCodigoMoneda, 0);
            this.Controls.SetChildIndex(this.txtCodigoPais, 0);
            this.Controls.SetChildIndex(this.lblCodigoPais, 0);
            this.Controls.SetChildIndex(this.lneNombrePais, 0);
            this.Controls.SetChildIndex(this.lneNombreMoneda, 0);
            this.Controls.SetChildIndex(this.lblNumeroDecimales, 0);
            this.Controls.SetChildIndex(this.txtNumeroDecimales, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.lneNombreMonedaAnt, 0);
            this.Controls.SetChildIndex(this.chkMostrarEtiquetaMoneda, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion

    #region Overrides

    protected override string TableName()
    {
        return insMonedaLocal.GetTableName();
    }

    protected override string RequiredFields()
    {
        // A fixed display list of field names. Nothing in this form checks it against the
        // controls.
        return "Código de País, Código de Moneda, Factor de Conversión, Código de Moneda Anterior, Fecha de Vigencia Desde, Fecha de Vigencia Hasta";
    }

    /// <summary>
    /// On Insertar a new navigator is built and cleared. Otherwise the given navigator is adopted,
    /// or a new one if null, and its current row index is stored in mActualRow. Returns false and
    /// closes the form when a non-insert action is not allowed on the record; Insertar always
    /// returns true.
    /// </summary>
    public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsMonedaLocalNav valMonedaLocal, System.Windows.Forms.Form refCallingForm)
    {
        bool result = true;

        // mAction must be set before InitDefaultValues, which builds the window title from it.
        mAction = valAccion;
        InitDefaultValues();
        mCallingForm = refCallingForm;
        if (mAction == eAccionSR.Insertar)
        {
            insMonedaLocal = new clsMonedaLocalNav();
            insMonedaLocal.ClrRecord();
            SetFormValuesFromNavigator();
            SetDefaultFormValues();
        }
        else
        {
            if (valMonedaLocal == null)
            {
                valMonedaLocal = new clsMonedaLocalNav();
            }
            insMonedaLocal = valMonedaLocal;
            // mActualRow is set only in this non-insert path, and InitLookAndFeel uses it to
            // enable Next and Previous.
            mActualRow = insMonedaLocal.CurrentRowIndex(true);
            SetFormValuesFromNavigator();
        }
        InitLookAndFeel();

        // The permission check comes after the controls are filled and styled, so a refused record
        // is closed with its form already populated.
        if (mAction != eAccionSR.Insertar && !insMonedaLocal.CanBeChoosen(mAction))
        {
            result = false;
            this.Close();
        }

        return result;
    }

    protected override void InitDefaultValues()
    {
        base.InitDefaultValues();
        this.Text = "Moneda Local - " + LibEAccionSR.ToString(mAction);
        ClrFormValues();
    }

    protected override void InitLookAndFeel()
    {
        base.InitLookAndFeel();
        // The row buttons are adjusted only outside Insertar, because mActualRow has no row
        // position during an insert.
        if (mAction != eAccionSR.Insertar)
        {
            LibBaseApi.EnableControl(btnNext, !insMonedaLocal.IsLastRow(mActualRow));
            LibBaseApi.EnableControl(btnPrevious, !insMonedaLocal.IsFirstRow(mActualRow));
        }
        // Country and currency codes are editable only on insert, so they cannot be changed on an
        // existing record.
        LibBaseApi.EnableControl(txtCodigoPais, mAction == eAccionSR.Insertar);
        LibBaseApi.EnableControl(txtCodigoMoneda, mAction == eAccionSR.Insertar);
    }
    #endregion

    #region SetFormValues

    /// <summary>
    /// The inverse of SetFormValuesFromNavigator: text fields are parsed through LibConvert before
    /// they are assigned to the navigator's typed properties.
    /// </summary>
    private void SetNavigatorValuesFromForm()
    {
        insMonedaLocal.CodigoPais = txtCodigoPais.Text;
        insMonedaLocal.CodigoMoneda = txtCodigoMoneda.Text;
        insMonedaLocal.FactorDeConversion = LibConvert.ToDec(txtFactorDeConversion.Text);
        insMonedaLocal.NumeroDecimales = LibConvert.ToInt(txtNumeroDecimales.Text);
        insMonedaLocal.CodigoMonedaAnt = txtCodigoMonedaAnt.Text;
        insMonedaLocal.VigenteDesde = dtpVigenteDesde.Value;
        insMonedaLocal.VigenteHasta = dtpVigenteHasta.Value;
        insMonedaLocal.MostrarEtiquetaMoneda = chkMostrarEtiquetaMoneda.Checked;
    }

    private void SetFormValuesFromNavigator()
    {
        txtCodigoPais.Text = insMonedaLocal.CodigoPais;
        txtCodigoMoneda.Text = insMonedaLocal.CodigoMoneda;
        // The factor is formatted with 4 as its decimal argument, which matches the 4 used on
        // Leave and after validation.
        txtFactorDeConversion.Text = LibConvert.ToStr(insMonedaLocal.FactorDeConversion, 4);
        txtNumeroDecimales.Text = LibConvert.ToStr(insMonedaLocal.NumeroDecimales);
        txtCodigoMonedaAnt.Text = insMonedaLocal.CodigoMonedaAnt;
        dtpVigenteDesde.Value = insMonedaLocal.VigenteDesde;
        dtpVigenteHasta.Value = insMonedaLocal.VigenteHasta;
        chkMostrarEtiquetaMoneda.Checked = insMonedaLocal.MostrarEtiquetaMoneda;
        txtLastModified.Text = insMonedaLocal.TextDateLastModifiedForInput();
        // Names are looked up again from the codes, so the labels match the loaded record and not
        // a previous lookup.
        lneNombrePais.Text = insMonedaLocal.NombrePais(txtCodigoPais.Text);
        lneNombreMoneda.Text = insMonedaLocal.NombreMoneda(txtCodigoMoneda.Text);
        lneNombreMonedaAnt.Text = insMonedaLocal.NombreMoneda(txtCodigoMonedaAnt.Text);
    }

    #endregion

    #region StoreRecord

    /// <summary>
    /// Insert clears the form after a successful save and keeps it open for the next entry. Edit
    /// closes the form only when valStoreAndExit is true. For Eliminar and for unknown actions the
    /// return value stays false.
    /// </summary>
    protected override bool StoreRecord(bool valStoreAndExit)
    {
        string strValidateMessage = null;
        bool result = false;

        switch (mAction)
        {
            case eAccionSR.Insertar:
                SetNavigatorValuesFromForm();
                result = insMonedaLocal.InsertRecord(ref strValidateMessage);
                if (result)
                {
                    insMonedaLocal.ClrRecord();
                    SetFormValuesFromNavigator();
                    SetDefaultFormValues();
                }
                else
                {
                    LibMsg.ValidationError(this, strValidateMessage, insMonedaLocal.MessageName());
                }
                // Focus returns to the country code whether the insert succeeded or failed.
                LibBaseApi.SetFocus(this, txtCodigoPais);
                break;
            case eAccionSR.Editar:
                SetNavigatorValuesFromForm();
                result = insMonedaLocal.UpdateRecord(eAccionSR.Editar, ref strValidateMessage);
                if (result)
                {
                    if (valStoreAndExit)
                    {
                        // mAction is set to Salir before Close on a successful store-and-exit.
                        mAction = eAccionSR.Salir;
                        this.Close();
                    }
                }
                else
                {
                    LibMsg.ValidationError(this, strValidateMessage, insMonedaLocal.MessageName());
                }
                // Focus is moved only when the form stays open.
                if (!valStoreAndExit)
                {
                    LibBaseApi.SetFocus(this, txtCodigoPais);
                }
                break;
            case eAccionSR.Eliminar:
                SetNavigatorValuesFromForm();
                // The form closes right after the delete, whatever the outcome.
                insMonedaLocal.DeleteRecord();
                this.Close();
                break;
            default:
                LibMsg.Warning("Falta Programarlo para esta acción");
                break;
        }

        return result;
    }
    #endregion

    #region Next y Previous methods

    /// <summary>
    /// In Editar the current record is saved first, and a failed save leaves the row unchanged. The
    /// navigator then moves mActualRow by reference, and the controls and button states are
    /// reloaded. The form closes if the action is not allowed on the new row.
    /// </summary>
    protected override void PreviousOrNextRecord(bool valPrevious)
    {
        bool wasStored = true;
        if (mAction == eAccionSR.Editar)
        {
            wasStored = StoreRecord(false);
        }
        if (wasStored)
        {
            if (valPrevious)
            {
                insMonedaLocal.PrevRow(ref mActualRow);
            }
            else
            {
                insMonedaLocal.NextRow(ref mActualRow);
            }
            SetFormValuesFromNavigator();
            InitLookAndFeel();
            if (!insMonedaLocal.CanBeChoosen(mAction))
            {
                mAction = eAccionSR.Salir;
                this.Close();
            }
        }
    }
    #endregion

    #region evento Validating de los controles

    private void txtCodigoPais_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            // The lookup runs only when the action is none of Consultar, Eliminar or Editar, which
            // matches the code field being disabled outside insert.
            if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Eliminar && mAction != eAccionSR.Editar)
            {

                clsPaisNav insPais = new clsPaisNav();
                insPais.Codigo = this.txtCodigoPais.Text;
                // ShowListSelect is seeded with the typed text. True copies the chosen code and
                // name back into the form; false cancels, so focus stays in the field.
                if (insPais.ShowListSelect("Codigo", txtCodigoPais.Text))
                {
                    AssignFieldValuesFromConnectionPais(insPais);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        catch (Exception exC)
        {
            LibError.Show(exC);
        }
    }

    private void txtCodigoMoneda_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        string strValidateMessage = "";

        try
        {
            if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Eliminar && mAction != eAccionSR.Editar)
            {

                clsMonedaNav insMoneda = new clsMonedaNav();
                insMoneda.Codigo = this.txtCodigoMoneda.Text;
                if (insMoneda.ShowListSelect("Codigo", txtCodigoMoneda.Text))
                {
                    AssignFieldValuesFromConnectionMoneda(insMoneda);
                    // After a currency is picked, the navigator checks the currency and country
                    // pair. A failure shows its message and keeps focus in the field.
                    if (!insMonedaLocal.IsValidCodigoMoneda(mAction, txtCodigoMoneda.Text, txtCodigoPais.Text, ref strValidateMessage))
                    {
                        e.Cancel = true;
                        LibMsg.Error(strValidateMessage);
                    }

                }
                else
                {
                    e.Cancel = true;
                }
            }
        } catch (Exception exC) { LibError.Show(exC); }
    }

    private void dtpVigenteHasta_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        string strValidateMessage = "";

        try
        {
            if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Eliminar)
            {

                // Hasta is checked against the current Desde value. Unlike the code fields, this
                // check also runs in Editar.
                if (!insMonedaLocal.IsValidVigenteHasta(mAction, dtpVigenteHasta.Value, dtpVigenteDesde.Value, ref strValidateMessage))
                {
                    LibMsg.Error(strValidateMessage);
                    e.Cancel = true;
                }
            }
        }
        catch (Exception exC)
        {
            LibError.Show(exC);
        }
    }

    private void dtpVigenteDesde_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        string strValidateMessage = "";

        try
        {
            if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Eliminar)
            {

                if (!insMonedaLocal.IsValidVigenteDesde(mAction, dtpVigenteDesde.Value, dtpVigenteHasta.Value, ref strValidateMessage))
                {
                    LibMsg.Error(strValidateMessage);
                    e.Cancel = true;
                }

            }
        }
        catch (Exception exC)
        {
            LibError.Show(exC);
        }
    }

    private void txtCodigoMonedaAnt_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        try
        {
            // This runs in Editar too. Picking a previous currency can move the validity dates
            // through AssignFieldValuesFromConnectionMonedaAnt.
            if (mAction != eAccionSR.Consultar && mAction != eAccionSR.Eliminar)
            {

                clsMonedaNav insMoneda = new clsMonedaNav();
                insMoneda.Codigo = txtCodigoMonedaAnt.Text;
                if (insMoneda.ShowListSelect("Codigo", txtCodigoMonedaAnt.Text))
                {
                    AssignFieldValuesFromConnectionMonedaAnt(insMoneda);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        catch (Exception exC)
        {
            LibError.Show(exC);
        }
    }

    private void txtFactorDeConversion_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
        string strValidateMessage = "";
        try
        {
            // The text must first pass LibInOut.IsInputDecimal; if it does not, focus is held
            // without a message. Then comes the base money check, then the navigator's factor
            // rule. On success the text is rewritten with 4 decimals.
            if (LibInOut.IsInputDecimal(txtFactorDeConversion.Text, 10, 5, true))
            {
                ValidateMoneyField(sender, e);
                if (!insMonedaLocal.IsValidFactorDeConversion(mAction, LibConvert.ToDec(txtFactorDeConversion.Text), ref strValidateMessage))
                {
                    e.Cancel = true;
                    LibMsg.Error(strValidateMessage);
                }
                else
                {
                    txtFactorDeConversion.Text = LibConvert.NumToString(LibConvert.ToDec(txtFactorDeConversion.Text), 4);
                }
            }
            else
            {
                e.Cancel = true;
            }
        } catch (Exception exC) { LibError.Show(exC); }
    }

    /// <summary>
    /// Leave fires before Validating, so the Validating handler sees this reformatted text. For
    /// example, "1,234.5" loses its comma to become "1234.5" and is then formatted with 4 decimals,
    /// while an empty value or "0" becomes "0.0000".
    /// </summary>
    private void txtFactorDeConversion_Leave(object sender, System.EventArgs e)
    {
        try
        {
            string strValue = txtFactorDeConversion.Text;
            if (strValue == "" || strValue == "0")
            {
                txtFactorDeConversion.Text = "0.0000";
            }
            else
            {
                strValue = LibString.Replace(strValue, ",", "");
                txtFactorDeConversion.Text = LibConvert.NumToString(strValue, 4);
            }
        }
        catch (Exception exC)
        {
            LibError.Show(exC);
        }
    }
    #endregion


    #region AssignFieldValues Methods

    /// <summary>
    /// Each Assign method copies the code and name from the lookup navigator the user picked from.
    /// </summary>
    private void AssignFieldValuesFromConnectionPais(clsPaisNav insPais)
    {
        this.txtCodigoPais.Text = insPais.Codigo;
        this.lneNombrePais.Text = insPais.Nombre;
    }

    private void AssignFieldValuesFromConnectionMoneda(clsMonedaNav insMoneda)
    {
        this.txtCodigoMoneda.Text = insMoneda.Codigo;
        this.lneNombreMoneda.Text = insMoneda.Nombre;
    }

    private void AssignFieldValuesFromConnectionMonedaAnt(clsMonedaNav insMoneda)
    {
        this.txtCodigoMonedaAnt.Text = insMoneda.Codigo;
        this.lneNombreMonedaAnt.Text = insMoneda.Nombre;
        AsignarFechaVigenciaDesdeHastaAPartirDeMonedaAnt();
    }
    #endregion
    
    /// <summary>
    /// A separate navigator searches for the previous currency's local record, so insMonedaLocal is
    /// not moved. If a record is found and the previous code differs from the current one, Desde
    /// becomes the day after that record's VigenteHasta.
    /// </summary>
    private void AsignarFechaVigenciaDesdeHastaAPartirDeMonedaAnt()
    {
        clsMonedaLocalNav insMonedaLocalNav = new clsMonedaLocalNav();

        if (insMonedaLocalNav.SearchByCodigoMoneda(txtCodigoMonedaAnt.Text, true) && txtCodigoMoneda.Text != txtCodigoMonedaAnt.Text)
        {            
            dtpVigenteDesde.Value = LibDate.AddDays(insMonedaLocalNav.VigenteHasta, 1);
        }
        // This check runs even when no record was found. If Desde is now after Hasta, Hasta is
        // raised to Desde so the range stays in order.
        if (dtpVigenteDesde.Value > dtpVigenteHasta.Value)
        {
            dtpVigenteHasta.Value = dtpVigenteDesde.Value;
        }                
    }

    /// <summary>
    /// All three name labels get the library's colour for calculated fields.
    /// </summary>
    private void DeactivateCalculatedFields()
    {
        lneNombrePais.ForeColor = LibColor.LabelCalculatedFieldForeColor();
        lneNombreMoneda.ForeColor = LibColor.LabelCalculatedFieldForeColor();
        lneNombreMonedaAnt.ForeColor = LibColor.LabelCalculatedFieldForeColor();
    }

    private void SetDefaultFormValues()
    {

    }
}
