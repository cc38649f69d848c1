/*
 * Edits a single city name through a navigator object that holds the current record and its row
 * position. InitLookAndFeelAndSetValues must run first: it fixes the action, clears the form, and
 * either creates a fresh navigator for Insert or binds the given one and loads its current row.
 * StoreRecord copies the text box into the navigator and then inserts, updates or deletes
 * according to the action. PreviousOrNextRecord saves pending updates before it moves the row
 * index and refills the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Der;

public class frmCiudadInput : LibCyretra.Navigator.LibFrmBaseInput {

    private clsCiudadNav insCiudad;
    private System.Windows.Forms.Label lblNombreCiudad;
    private System.Windows.Forms.TextBox txtNombreCiudad;
    private System.ComponentModel.IContainer components = null;
    public frmCiudadInput() {
        try {
            this.InitializeComponent();
            this.WriteFieldEvents();
        } catch (Exception exc) {
            LibError.Show(exc);
        }
    }
    /// <summary>
    /// Drops the navigator reference and disposes the designer components only on an explicit
    /// dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            this.insCiudad = null;

            if (this.components != null) {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Places the inherited Store, Previous, Next and Exit buttons in one row at y=72 with tab
    /// indexes 6 to 9, and caps the city name at 30 characters.
    /// </summary>
    private void InitializeComponent() {
        this.lblNombreCiudad = new System.Windows.Forms.Label();
        this.txtNombreCiudad = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // btnPrevious
        // 
        this.btnPrevious.Location = new System.Drawing.Point(272, 72);
        this.btnPrevious.Name = "btnPrevious";
        this.btnPrevious.TabIndex = 7;
        // 
        // btnNext
        // 
        this.btnNext.Location = new System.Drawing.Point(384, 72);
        this.btnNext.Name = "btnNext";
        this.btnNext.TabIndex = 8;
        // 
        // btnStore
        // 
        this.btnStore.Location = new System.Drawing.Point(160, 72);
        this.btnStore.Name = "btnStore";
        this.btnStore.TabIndex = 6;
        // 
        // btnExit
        // 
        this.btnExit.Location = new System.Drawing.Point(496, 72);
        this.btnExit.Name = "btnExit";
        this.btnExit.TabIndex = 9;
        // 
        // txtLastModified
        // 
        this.txtLastModified.Location = new System.Drawing.Point(16, 80);
        this.txtLastModified.Name = "txtLastModified";
        // 
        // lblLastModified
        // 
        this.lblLastModified.Location = new System.Drawing.Point(16, 64);
        this.lblLastModified.Name = "lblLastModified";
        // 
        // lblNombreCiudad
        // 
        this.lblNombreCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblNombreCiudad.ForeColor = System.Drawing.Color.Navy;
        this.lblNombreCiudad.Location = new System.Drawing.Point(24, 10);
        this.lblNombreCiudad.Name = "lblNombreCiudad";
        this.lblNombreCiudad.Size = new System.Drawing.Size(120, 16);
        this.lblNombreCiudad.TabIndex = 10;
        this.lblNombreCiudad.Text = "Nombre";
        // 
        // txtNombreCiudad
        // 
        this.txtNombreCiudad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtNombreCiudad.Location = new System.Drawing.Point(152, 8);
        this.txtNombreCiudad.MaxLength = 30;
        this.txtNombreCiudad.Name = "txtNombreCiudad";
        this.txtNombreCiudad.Size = new System.Drawing.Size(184, 20);
        this.txtNombreCiudad.TabIndex = 0;
        this.txtNombreCiudad.Text = "";
        // 
        // frmCiudadInput
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(608, 109);
        this.Controls.Add(this.txtNombreCiudad);
        this.Controls.Add(this.lblNombreCiudad);
        this.Name = "frmCiudadInput";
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
        this.Controls.SetChildIndex(this.lblNombreCiudad, 0);
        this.Controls.SetChildIndex(this.txtNombreCiudad, 0);
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Depends on insCiudad, which stays null until InitLookAndFeelAndSetValues assigns it.
    /// </summary>
    protected override String TableName() {
        return (insCiudad.GetTableName());
    }
    public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsCiudadNav valCiudad, Form refCallingForm) {
        bool insReturn = true;
        base.mAction = valAccion;
        InitDefaultValues();
        base.mCallingForm = refCallingForm;
        if (base.mAction == eAccionSR.Insert) {
            insCiudad = new clsCiudadNav();
        } else {
            // In modes other than Insert, a null navigator is replaced by a new one, and that
            // navigator's current row is then loaded.
            if (valCiudad == null) {
                valCiudad = new clsCiudadNav();
            }
            insCiudad = valCiudad;
            base.mActualRow = insCiudad.CurrentRowIndex(true);
            SetFormValuesFromNavigator();
        }
        InitLookAndFeel();
        // For actions other than Insert the loaded record may refuse the action; the form then
        // closes and the caller gets false.
        if (base.mAction != eAccionSR.Insert && (!insCiudad.CanBeChoosen(base.mAction))) {
            insReturn = false;
            this.Close();
        }
        return insReturn;
    }

    protected override void InitDefaultValues() {
        base.InitDefaultValues();
        this.Text = "Ciudad - " + LibEAccionSR.ToString(base.mAction);
        this.ClrFormValues();
        lblLastModified.Visible = false;
        txtLastModified.Visible = false;
    }

    protected override void InitLookAndFeel() {
        if (base.mAction != eAccionSR.Insert) {
            // Next is disabled at the last row and Previous at the first row; in Insert mode both
            // buttons are left untouched.
            LibBaseApi.EnableControl(this.btnNext, !insCiudad.IsLastRow(base.mActualRow));
            LibBaseApi.EnableControl(this.btnPrevious, !insCiudad.IsFirstRow(base.mActualRow));
        }
    }

    private void SetNavigatorValuesFromForm() {
        insCiudad.NombreCiudad = txtNombreCiudad.Text;
    }

    private void SetFormValuesFromNavigator() {
        txtNombreCiudad.Text = insCiudad.NombreCiudad;
        txtLastModified.Text = insCiudad.TextDateLastModifiedForInput();
    }

    protected override void ClrFormValues() {
        base.ClrFormValues();
    }

    protected override bool StoreRecord(bool valStoreAndExit) {
        bool insReturn = false;
        String ErrorMess = "";
        switch (base.mAction) {
            case eAccionSR.Insert:
                SetNavigatorValuesFromForm();
                // The insert is skipped without a message when CanBeInserted rejects the values,
                // so insReturn stays false.
                if (insCiudad.CanBeInserted()) {
                    insReturn = insCiudad.InsertRecord(ref ErrorMess);
                    if (insReturn) {
                        // After a successful insert the form is cleared so another city can be
                        // typed straight away.
                        ClrFormValues();
                    } else {
                        LibMsg.ValidationError(this, ErrorMess, insCiudad.MessageName());
                    }
                    txtNombreCiudad.Focus();
                }
                break;
            case eAccionSR.Update:
                SetNavigatorValuesFromForm();
                insReturn = insCiudad.UpdateRecord(eAccionSR.Update, ref ErrorMess);
                if (insReturn) {
                    if (valStoreAndExit) {
                        mAction = eAccionSR.Exit;
                        this.Close();
                    } else {
                        ClrFormValues();
                    }
                } else {
                    LibMsg.ValidationError(this, ErrorMess, insCiudad.MessageName());
                }
                if (!valStoreAndExit) {
                    txtNombreCiudad.Focus();
                }
                break;
            case eAccionSR.Delete:
                SetNavigatorValuesFromForm();
                // Delete closes the form without checking a result, so this path returns false.
                insCiudad.DeleteRecord();
                this.Close();
                break;
            default:
                LibMsg.Warning("Falta Programarlo para esta acción");
                break;
        }
        return insReturn;
    }
    protected override void PreviousOrNextRecord(bool valPrevious) {
        bool isOK = true;
        if (base.mAction == eAccionSR.Update) {
            // In Update mode the current edits are saved first; if the save fails, the user stays
            // on the same row.
            isOK = StoreRecord(false);
        }
        if (isOK) {
            ClrFormValues();
            if (valPrevious) {
                // PrevRow and NextRow move mActualRow through the ref parameter.
                insCiudad.PrevRow(ref base.mActualRow);
            } else {
                insCiudad.NextRow(ref base.mActualRow);
            }
            SetFormValuesFromNavigator();
            InitLookAndFeel();
            // Closes the form if the newly reached row cannot be chosen for the current action.
            if (!insCiudad.CanBeChoosen(base.mAction)) {
                mAction = eAccionSR.Exit;
                Close();
            }
        }
    }
}
