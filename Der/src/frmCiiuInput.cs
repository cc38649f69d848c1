/*
 * Windows Forms dialog for entering, editing or deleting one C.I.I.U. record, made of a code, a
 * description and an is-title flag, built on LibFrmBaseInput. After construction,
 * InitLookAndFeelAndSetValues must be called: it sets the action, binds the clsCiiuNav navigator
 * that the other methods use, and loads the current row into the controls. The overrides supply
 * the base form's store and navigation behaviour. StoreRecord copies the controls into the
 * navigator and then inserts, updates or deletes. PreviousOrNextRecord moves the navigator's row
 * and refreshes the controls and button states.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;

public partial class frmCiiuInput : LibFrmBaseInput
{

	/// <summary>
	/// Navigator for the current row; it is assigned in InitLookAndFeelAndSetValues and cleared on
	/// dispose, so TableName, storing and navigation rely on that call having run first.
	/// </summary>
	private clsCiiuNav insCiiu;
	private Label lblCodigo;
	private Label lblDescripcion;
	private TextBox txtCodigo;
	private TextBox txtDescripcion;
	private CheckBox chkEsTitulo;
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Errors during layout or event wiring are shown to the user instead of being thrown, so the
	/// constructor still returns.
	/// </summary>
	public frmCiiuInput()
	{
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
			insCiiu = null;
			if (components != null)
				components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: the code box takes at most 6 characters and the description box 255 in a
	/// scrolling multiline field; tab order runs code, description, flag, then store, previous,
	/// next and exit.
	/// </summary>
	private void InitializeComponent()
	{
		this.lblCodigo = new System.Windows.Forms.Label();
		this.txtCodigo = new System.Windows.Forms.TextBox();
		this.lblDescripcion = new System.Windows.Forms.Label();
		this.txtDescripcion = new System.Windows.Forms.TextBox();
		this.chkEsTitulo = new System.Windows.Forms.CheckBox();
		this.SuspendLayout();
		// 
		// btnPrevious
		// 
		this.btnPrevious.Location = new System.Drawing.Point(320, 152);
		this.btnPrevious.Name = "btnPrevious";
		this.btnPrevious.TabIndex = 4;
		// 
		// btnNext
		// 
		this.btnNext.Location = new System.Drawing.Point(432, 152);
		this.btnNext.Name = "btnNext";
		this.btnNext.TabIndex = 5;
		// 
		// btnStore
		// 
		this.btnStore.Location = new System.Drawing.Point(208, 152);
		this.btnStore.Name = "btnStore";
		this.btnStore.TabIndex = 3;
		// 
		// btnExit
		// 
		this.btnExit.Location = new System.Drawing.Point(544, 152);
		this.btnExit.Name = "btnExit";
		this.btnExit.TabIndex = 6;
		// 
		// txtLastModified
		// 
		this.txtLastModified.Location = new System.Drawing.Point(16, 160);
		this.txtLastModified.Name = "txtLastModified";
		// 
		// lblLastModified
		// 
		this.lblLastModified.Location = new System.Drawing.Point(16, 144);
		this.lblLastModified.Name = "lblLastModified";
		// 
		// lblCodigo
		// 
		this.lblCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblCodigo.ForeColor = System.Drawing.Color.Navy;
		this.lblCodigo.Location = new System.Drawing.Point(24, 10);
		this.lblCodigo.Name = "lblCodigo";
		this.lblCodigo.Size = new System.Drawing.Size(128, 16);
		this.lblCodigo.TabIndex = 10;
		this.lblCodigo.Text = "Código C.I.I.U.";
		// 
		// txtCodigo
		// 
		this.txtCodigo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.txtCodigo.Location = new System.Drawing.Point(160, 10);
		this.txtCodigo.MaxLength = 6;
		this.txtCodigo.Name = "txtCodigo";
		this.txtCodigo.Size = new System.Drawing.Size(88, 20);
		this.txtCodigo.TabIndex = 0;
		this.txtCodigo.Text = "";
		// 
		// lblDescripcion
		// 
		this.lblDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.lblDescripcion.ForeColor = System.Drawing.Color.Navy;
		this.lblDescripcion.Location = new System.Drawing.Point(24, 34);
		this.lblDescripcion.Name = "lblDescripcion";
		this.lblDescripcion.Size = new System.Drawing.Size(128, 16);
		this.lblDescripcion.TabIndex = 11;
		this.lblDescripcion.Text = "Descripción";
		// 
		// txtDescripcion
		// 
		this.txtDescripcion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.txtDescripcion.Location = new System.Drawing.Point(160, 34);
		this.txtDescripcion.MaxLength = 255;
		this.txtDescripcion.Multiline = true;
		this.txtDescripcion.Name = "txtDescripcion";
		this.txtDescripcion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.txtDescripcion.Size = new System.Drawing.Size(472, 46);
		this.txtDescripcion.TabIndex = 1;
		this.txtDescripcion.Text = "";
		// 
		// chkEsTitulo
		// 
		this.chkEsTitulo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.chkEsTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.chkEsTitulo.ForeColor = System.Drawing.Color.Navy;
		this.chkEsTitulo.Location = new System.Drawing.Point(24, 80);
		this.chkEsTitulo.Name = "chkEsTitulo";
		this.chkEsTitulo.Size = new System.Drawing.Size(150, 20);
		this.chkEsTitulo.TabIndex = 2;
		this.chkEsTitulo.Text = "Es un Título";
		// 
		// frmCiiuInput
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(648, 189);
		this.Controls.Add(this.chkEsTitulo);
		this.Controls.Add(this.txtDescripcion);
		this.Controls.Add(this.lblDescripcion);
		this.Controls.Add(this.txtCodigo);
		this.Controls.Add(this.lblCodigo);
		this.Name = "frmCiiuInput";
		this.Controls.SetChildIndex(this.lblLastModified, 0);
		this.Controls.SetChildIndex(this.txtLastModified, 0);
		this.Controls.SetChildIndex(this.btnPrevious, 0);
		this.Controls.SetChildIndex(this.btnNext, 0);
		this.Controls.SetChildIndex(this.btnStore, 0);
		this.Controls.SetChildIndex(this.btnExit, 0);
		this.Controls.SetChildIndex(this.lblCodigo, 0);
		this.Controls.SetChildIndex(this.txtCodigo, 0);
		this.Controls.SetChildIndex(this.lblDescripcion, 0);
		this.Controls.SetChildIndex(this.txtDescripcion, 0);
		this.Controls.SetChildIndex(this.chkEsTitulo, 0);
		this.ResumeLayout(false);

	}

	protected override string TableName()
	{
		return insCiiu.GetTableName();
	}

	/// <summary>
	/// Returns false and closes the form when the navigator refuses the action for the current row;
	/// inserts skip that check and start from a new navigator.
	/// </summary>
	public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsCiiuNav valCiiu, Form refCallingForm)
	{
		bool resultok = true;
		this.mAction = valAccion;
		InitDefaultValues();
		mCallingForm = refCallingForm;
		if (mAction == eAccionSR.Insertar)
		{
			insCiiu = new clsCiiuNav();
		}
		else
		{
			// A null navigator for a non-insert action is replaced by a new one rather than
			// rejected.
			if (valCiiu == null)
				valCiiu = new clsCiiuNav();
			insCiiu = valCiiu;
			mActualRow = insCiiu.CurrentRowIndex(true);
			SetFormValuesFromNavigator();
		}
		InitLookAndFeel();
		if (mAction != eAccionSR.Insertar)
		{
			if (!insCiiu.CanBeChoosen(mAction))
			{
				resultok = false;
				this.Close();
			}
		}
		return resultok;
	}

	protected override void InitDefaultValues()
	{
		base.InitDefaultValues();
		this.Text = "C.I.I.U. - " + LibEAccionSR.ToString(mAction);

		// The is-title flag is shown only in advanced mode; even when it is hidden, its value is
		// still copied into the navigator on store.
		if (LibDefGen.ProgramIsInAdvancedWay)
			this.chkEsTitulo.Visible = true;
		else
			this.chkEsTitulo.Visible = false;

		ClrFormValues();
	}

	protected override void InitLookAndFeel()
	{
		// Insert mode has no current row, so the navigation buttons are left as they are.
		if (mAction != eAccionSR.Insertar)
		{
			LibBaseApi.EnableControl(this.btnNext, !insCiiu.IsLastRow(mActualRow));
			LibBaseApi.EnableControl(this.btnPrevious, !insCiiu.IsFirstRow(mActualRow));
		}
	}

	private void SetNavigatorValuesFromForm()
	{
		insCiiu.Codigo = txtCodigo.Text;
		insCiiu.Descripcion = txtDescripcion.Text;
		insCiiu.EsTitulo = chkEsTitulo.Checked;
	}

	private void SetFormValuesFromNavigator()
	{
		txtCodigo.Text = insCiiu.Codigo;
		txtDescripcion.Text = insCiiu.Descripcion;
		chkEsTitulo.Checked = insCiiu.EsTitulo;
		txtLastModified.Text = insCiiu.TextDateLastModifiedForInput();
	}

	protected override void ClrFormValues()
	{
		base.ClrFormValues();
	}

	/// <summary>
	/// Returns true only when an insert or update succeeds; deletes and unhandled actions return
	/// false.
	/// </summary>
	protected override bool StoreRecord(bool valStoreAndExit)
	{
		bool insertedResult = false;
		string reason = null;
		switch (mAction)
		{
			case eAccionSR.Insertar:
				SetNavigatorValuesFromForm();
				// When CanBeInserted refuses, nothing is stored and this method shows no message.
				if (insCiiu.CanBeInserted())
				{
					insertedResult = insCiiu.InsertRecord(ref reason);
					if (insertedResult)
						ClrFormValues();
					else
						LibMsg.ValidationError(this, reason, insCiiu.MessageName());
					this.txtCodigo.Focus();
				}
				break;
			case eAccionSR.Modificar:
				SetNavigatorValuesFromForm();
				insertedResult = insCiiu.UpdateRecord(eAccionSR.Modificar, ref reason);
				if (insertedResult)
					ClrFormValues();
				else
				{
					LibMsg.ValidationError(this, reason, insCiiu.MessageName());
					this.txtCodigo.Focus();
				}
				// Closes only when the update succeeded, so failed edits can be corrected.
				if (valStoreAndExit && insertedResult)
				{
					mAction = eAccionSR.Cancelar;
					this.Close();
				}
				break;
			case eAccionSR.Eliminar:
				SetNavigatorValuesFromForm();
				// The form closes right after the delete call, whatever its outcome.
				insCiiu.DeleteRecord();
				this.Close();
				break;
			default:
				LibMsg.Warning("Falta Programarlo para esta acción");
				break;
		}
		return insertedResult;
	}

	protected override void PreviousOrNextRecord(bool valPrevious)
	{
		bool mustPrevious = true;
		if (mAction == eAccionSR.Modificar)
			mustPrevious = StoreRecord(false);
		if (mustPrevious)
		{
			ClrFormValues();
			if (valPrevious)
				insCiiu.PrevRow(ref mActualRow);
			else
				insCiiu.NextRow(ref mActualRow);
			SetFormValuesFromNavigator();
			InitLookAndFeel();
			// If the newly reached row cannot be chosen for the current action, the form closes.
			if (!insCiiu.CanBeChoosen(mAction))
			{
				mAction = eAccionSR.Cancelar;
				this.Close();
			}
		}
	}
}
