/*
 * Edits a record with Cédula, Nombre and Número C.P.C. fields on top of a clsContadorNav
 * navigator. The navigator supplies the table name, the field validation and the insert, update
 * and delete calls. InitLookAndFeelAndSetValues must run first: it fixes the action, picks the
 * navigator and row, and loads the fields. StoreRecord copies the text boxes into the navigator
 * and acts according to the action. PreviousOrNextRecord steps between rows and saves first when
 * modifying.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;
using LibCyretra.DefGen;
using LibCyretra.Navigator;
using Der;

namespace Der
{
   public class frmContadorInput : LibFrmBaseInput
	{
		/// <summary>
		/// Navigator holding the current record and row. It is created fresh for inserts and
		/// otherwise taken from the caller.
		/// </summary>
		private clsContadorNav insContador;
		
		#region Controles del programador
		private System.Windows.Forms.Label lblCedula;
		private System.Windows.Forms.Label lblNombre;
		private System.Windows.Forms.Label lblNumeroCPC;
		private System.Windows.Forms.TextBox txtCedula;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.TextBox txtNumeroCPC;
		#endregion Controles del programador

		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Name as last loaded from the navigator; ClrFormValues resets it to empty.
        /// </summary>
        private string mOriginalNombre;

		public frmContadorInput() 
   		{
   			try
            {
                InitializeComponent();
                WriteFieldEvents();
   			}
   			catch(Exception exc)
   			{
   				LibError.Show(exc);			
   			}   			
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				insContador = null;
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		#region InitializeComponent

		private void InitializeComponent()
		{
			lblCedula = new System.Windows.Forms.Label();
			this.txtCedula = new System.Windows.Forms.TextBox();
			lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			lblNumeroCPC = new System.Windows.Forms.Label();
			this.txtNumeroCPC = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
			// 
			// btnPrevious
			// 
			this.btnPrevious.Location = new System.Drawing.Point(254, 115);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.TabIndex = 7;
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(358, 115);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 8;
			// 
			// btnStore
			// 
			this.btnStore.Location = new System.Drawing.Point(150, 115);
			this.btnStore.Name = "btnStore";
			this.btnStore.TabIndex = 6;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(462, 115);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 9;
			// 
			// txtLastModified
			// 
			this.txtLastModified.Location = new System.Drawing.Point(7, 121);
			this.txtLastModified.Name = "txtLastModified";
			// 
			// lblLastModified
			// 
			this.lblLastModified.Location = new System.Drawing.Point(7, 105);
			this.lblLastModified.Name = "lblLastModified";
			// 
			// lblCedula
			// 
			lblCedula.AutoSize = true;
			lblCedula.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblCedula.ForeColor = System.Drawing.Color.Navy;
			lblCedula.Location = new System.Drawing.Point(23, 10);
			lblCedula.Name = "lblCedula";
			lblCedula.Size = new System.Drawing.Size(40, 16);
			lblCedula.TabIndex = 0;
			lblCedula.Text = "Cédula";
			// 
			// txtCedula
			// 
			this.txtCedula.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCedula.Location = new System.Drawing.Point(112, 8);
			this.txtCedula.MaxLength = 10;
			this.txtCedula.Name = "txtCedula";
			this.txtCedula.Size = new System.Drawing.Size(112, 20);
			this.txtCedula.TabIndex = 1;
			this.txtCedula.Text = "txtCedula";
			this.txtCedula.Validating += new System.ComponentModel.CancelEventHandler(this.txtCedula_Validating);
			// 
			// lblNombre
			// 
			lblNombre.AutoSize = true;
			lblNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblNombre.ForeColor = System.Drawing.Color.Navy;
			lblNombre.Location = new System.Drawing.Point(23, 34);
			lblNombre.Name = "lblNombre";
			lblNombre.Size = new System.Drawing.Size(44, 16);
			lblNombre.TabIndex = 2;
			lblNombre.Text = "Nombre";
			// 
			// txtNombre
			// 
			this.txtNombre.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtNombre.Location = new System.Drawing.Point(112, 32);
			this.txtNombre.MaxLength = 20;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(208, 20);
			this.txtNombre.TabIndex = 3;
			this.txtNombre.Text = "txtNombre";
			this.txtNombre.Validating += new System.ComponentModel.CancelEventHandler(this.txtNombre_Validating);
			// 
			// lblNumeroCPC
			// 
			lblNumeroCPC.AutoSize = true;
			lblNumeroCPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblNumeroCPC.ForeColor = System.Drawing.Color.Navy;
			lblNumeroCPC.Location = new System.Drawing.Point(23, 58);
			lblNumeroCPC.Name = "lblNumeroCPC";
			lblNumeroCPC.Size = new System.Drawing.Size(81, 16);
			lblNumeroCPC.TabIndex = 4;
			lblNumeroCPC.Text = "Número C.P.C.";
			// 
			// txtNumeroCPC
			// 
			this.txtNumeroCPC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtNumeroCPC.Location = new System.Drawing.Point(112, 56);
			this.txtNumeroCPC.MaxLength = 10;
			this.txtNumeroCPC.Name = "txtNumeroCPC";
			this.txtNumeroCPC.Size = new System.Drawing.Size(112, 20);
			this.txtNumeroCPC.TabIndex = 5;
			this.txtNumeroCPC.Text = "txtNumeroCPC";
			// 
			// frmContadorInput
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 150);
			this.Controls.Add(this.txtNumeroCPC);
			this.Controls.Add(lblNumeroCPC);
			this.Controls.Add(this.txtNombre);
			this.Controls.Add(lblNombre);
			this.Controls.Add(this.txtCedula);
			this.Controls.Add(lblCedula);
			this.Name = "frmContadorInput";
			this.Controls.SetChildIndex(lblLastModified, 0);
			this.Controls.SetChildIndex(this.txtLastModified, 0);
			this.Controls.SetChildIndex(this.btnPrevious, 0);
			this.Controls.SetChildIndex(this.btnNext, 0);
			this.Controls.SetChildIndex(this.btnStore, 0);
			this.Controls.SetChildIndex(this.btnExit, 0);
			this.Controls.SetChildIndex(lblCedula, 0);
			this.Controls.SetChildIndex(this.txtCedula, 0);
			this.Controls.SetChildIndex(lblNombre, 0);
			this.Controls.SetChildIndex(this.txtNombre, 0);
			this.Controls.SetChildIndex(lblNumeroCPC, 0);
			this.Controls.SetChildIndex(this.txtNumeroCPC, 0);
			this.ResumeLayout(false);

		}
		#endregion InitializeComponent

		#region Propiedades
		protected override string TableName()
		{
			return insContador.GetTableName();
		}

		protected override string RequiredFields()
		{
			return "Cédula";
		}
		#endregion Propiedades
		
		#region ClrFormValues, etc
		
		/// <summary>
		/// For any action other than insert, a null navigator is replaced by a new one, and
		/// mActualRow is taken from its current row before the fields load. The method returns
		/// false and closes the form when a non-insert action targets a record the navigator says
		/// cannot be chosen for it.
		/// </summary>
		public bool InitLookAndFeelAndSetValues(eAccionSR valAccion, clsContadorNav valContador, Form refCallingForm)
		{
			bool result = true;
			mAction = valAccion;

			InitDefaultValues();
			mCallingForm = refCallingForm;

			if (mAction == eAccionSR.Insertar)
				insContador = new clsContadorNav();
			else
			{
				if (valContador == null)
					valContador = new clsContadorNav();	
			
				insContador = valContador;
				mActualRow = insContador.CurrentRowIndex(true);
				SetFormValuesFromNavigator();
			}
			InitLookAndFeel();
			if ( mAction != eAccionSR.Insertar
				&& !insContador.CanBeChoosen(mAction) )
			{
				result = false;
				Close();
			}
			return result;
		}

		protected override void InitDefaultValues()
		{
			base.InitDefaultValues();
			// The title joins the menu name and the action text.
			this.Text = clsEMenusDelSistema.ToString(eMenusDelSistema.Contador) + " - "+LibEAccionSR.ToString(mAction); 
			ClrFormValues();
		}

		protected override void InitLookAndFeel()
		{
			// Next and Previous follow the row's position, so on the last row Next is disabled.
			// Insert mode leaves both buttons untouched.
			if (mAction != eAccionSR.Insertar)
			{
				LibBaseApi.EnableControl(btnNext, !insContador.IsLastRow(mActualRow));
				LibBaseApi.EnableControl(btnPrevious, !insContador.IsFirstRow(mActualRow));
			}		
		}
		
		private void SetNavigatorValuesFromForm()
		{
			insContador.Cedula = txtCedula.Text;
			insContador.Nombre = txtNombre.Text;
			insContador.NumeroCPC = txtNumeroCPC.Text;
		}
		
		private void SetFormValuesFromNavigator()
		{
			txtCedula.Text = insContador.Cedula;
			txtNombre.Text = insContador.Nombre;
            mOriginalNombre = txtNombre.Text;
			txtNumeroCPC.Text = insContador.NumeroCPC;
			txtLastModified.Text = insContador.TextDateLastModifiedForInput();
		}
		
		protected override void ClrFormValues()
		{
			base.ClrFormValues();
            mOriginalNombre = "";
		}

		/// <summary>
		/// Returns whether the store succeeded, and PreviousOrNextRecord uses that to decide
		/// whether it may leave the row.
		/// </summary>
		protected override bool StoreRecord(bool valStoreAndExit)
		{
			string insValidationMessage;
			bool valStoreOperationSuccess = false;

			switch (mAction)
			{
				case eAccionSR.Insertar :	
					SetNavigatorValuesFromForm();
					// When the navigator refuses the insert, nothing is stored, no message is
					// shown here, and the result stays false. On success the form is cleared for
					// the next entry.
					if (insContador.CanBeInserted())
					{
						valStoreOperationSuccess = insContador.InsertRecord(out insValidationMessage);
						if (valStoreOperationSuccess)
							ClrFormValues();
						else
							LibMsg.ValidationError(this, insValidationMessage, insContador.MessageName());
					}
                    txtCedula.Focus();
					break;
				case eAccionSR.Modificar :
					SetNavigatorValuesFromForm();
					valStoreOperationSuccess = insContador.UpdateRecord(eAccionSR.Modificar, out insValidationMessage);
					if (valStoreOperationSuccess)
					{
						// Store-and-exit marks the action as a successful modification before
						// closing. Otherwise the form is cleared and focus returns to Cédula.
						if (valStoreAndExit)
						{
							mAction = eAccionSR.ModificacionExitosa;
							Close();
						}
						else 
							ClrFormValues();
					}	
					else
						LibMsg.ValidationError(this, insValidationMessage, insContador.MessageName());
					if (!valStoreAndExit)
						txtCedula.Focus();
					break;
				// Deletes the record and closes the form. The result flag is not set on this path,
				// so the method returns false.
				case eAccionSR.Borrar :
					SetNavigatorValuesFromForm();
					insContador.DeleteRecord();
					Close();
					break;								
				default:
					LibMsg.Warning("Falta Programarlo para esta acción");
					break;
			}
			return valStoreOperationSuccess;
		}
		
		/// <summary>
		/// In modify mode the current row is saved first, and the move is skipped if the save
		/// fails. In other modes the move always happens. After the move, the form closes if the
		/// new row cannot be chosen for the action.
		/// </summary>
		protected override void PreviousOrNextRecord(bool valPrevious)
		{
			bool canChangeRow = true;
			if ( mAction == eAccionSR.Modificar )
				canChangeRow = StoreRecord(false);
			if (canChangeRow)
			{
				ClrFormValues();
				if (valPrevious)
					insContador.PrevRow(ref mActualRow);
				else
					insContador.NextRow(ref mActualRow);
				SetFormValuesFromNavigator();
				InitLookAndFeel();
				if (!insContador.CanBeChoosen(mAction))
				{
					mAction = eAccionSR.ModificacionExitosa;
					Close();
				}
			}
		}
		
		#endregion ClrFormValues, etc

		#region Events

        private void txtCedula_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
			string valValidationMessage = "";
			try
            {
                // A failed check cancels the focus change, which keeps the user in the box, and
                // shows the navigator's message.
                if  (insContador.IsValidCedula(mAction, txtCedula.Text, ref valValidationMessage) == false)
                {
	                e.Cancel = true;
	                LibMsg.ValidationError(this, valValidationMessage, insContador.MessageName());
                }
			}
            catch(Exception exc)
            {
				LibError.Show(exc);			
			}
		}        
        private void txtNombre_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string valValidationMessage = "";
			try
			{
				if  (insContador.IsValidNombre(mAction, txtNombre.Text, ref valValidationMessage) == false)
				{
					e.Cancel = true;
					LibMsg.ValidationError(this, valValidationMessage, insContador.MessageName());
				}
            }
			catch(Exception exc)
			{
				LibError.Show(exc);			
			}
		}

        #endregion Events
    }
}
