/*
 * Computes the amount carried over from the DPN-25 sheet as the sum of C1, the net enrichment or
 * fiscal loss, which is shown read-only, and the editable salaries field. The caller fills the
 * fields with InicializaValoresDeLosControles and reads MontoATrasladar after the dialog closes.
 * Validating the salaries field recomputes the shown total and the stored amount. Aceptar closes
 * and keeps that amount, while the exit path resets it to zero.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;

namespace Der
{
	public class frmC1C2EditableTrasladoEpn : LibFrmGenericForm
	{
        private System.Windows.Forms.Label lblCalculoDeMonto;
        private System.Windows.Forms.Panel gbValoresDelaPlanilla;
		private System.Windows.Forms.Label lblC1;
		private System.Windows.Forms.TextBox txtEnriqNetoOPerdida;
		private System.Windows.Forms.TextBox txtSueldosYSalarios;
		private System.Windows.Forms.Label lblTotalEnriqGlobalNeto;
		private System.Windows.Forms.TextBox txtTotalEnriqGlobalNeto;
		private System.Windows.Forms.Button btnAceptar;
		/// <summary>
		/// Amount returned by MontoATrasladar. It is set from the initial values, replaced on each
		/// successful validation of the salaries field, and zeroed on exit.
		/// </summary>
		private decimal mMontoAtrasladar;
        private Label lblParticipacion;
        /// <summary>
        /// Marker text that GetValueFor reads as zero.
        /// </summary>
        private string NoAplica = "N/A";
		private System.Windows.Forms.Label lblMensaje;
		
		private System.ComponentModel.Container components = null;

		public frmC1C2EditableTrasladoEpn()
		{
			try
			{
				InitializeComponent();
				WriteFieldEvents();
                this.FormBorderStyle = FormBorderStyle.FixedDialog;
			}
			catch(Exception exc)
			{
				LibError.Show(exc);			
			}			
		}

        /// <summary>
        /// Wires the keyboard shortcuts on both buttons, and the formatting, key-filter and
        /// validation handlers on the salaries field, the only input the user can edit.
        /// </summary>
        private void WriteFieldEvents()
        {
            this.btnExit.KeyDown += new KeyEventHandler(CheckForSpecialKeys);
            this.btnAceptar.KeyDown += new KeyEventHandler(CheckForSpecialKeys);

            this.txtSueldosYSalarios.Leave += new EventHandler(LeaveNumericField);

            this.txtSueldosYSalarios.KeyPress += new KeyPressEventHandler(txtSueldosYSalarios_KeyPress);             
            this.txtSueldosYSalarios.Validating += new CancelEventHandler(txtSueldosYSalarios_Validating);                  
        }

		#region Codigo Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
        /// Returns "0" in place of the N/A marker and the raw text otherwise.
        /// </summary>
        private string GetValueFor(TextBox sender)
        {
            String insResult;
            if (sender.Text == NoAplica)
            {
                insResult = "0";
            }
            else
            {
                insResult = sender.Text;
            }
            return insResult;
        }

        /// <summary>
        /// Reads and writes Text through reflection, so this handler works on any control that has
        /// a Text property. An empty box or a plain "0" gets the library's two-decimal zero prompt,
        /// and any other value is reformatted to two decimals.
        /// </summary>
        protected void LeaveNumericField(object sender, EventArgs e)
        {
            try
            {
                string insValue = sender.GetType().GetProperty("Text").GetValue(sender, null).ToString();
                if (insValue == "" || insValue == "0")
                {
                    sender.GetType().GetProperty("Text").SetValue(sender, LibBaseApi.PromptZero((byte)2), null);
                }
                else
                {
                    sender.GetType().GetProperty("Text").SetValue(sender, LibConvert.NumToString(insValue, (byte)2), null);
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }
        private void CheckForSpecialKeys(Object sender, KeyEventArgs e)
        {
            try
            {
                // Keys that EnterLikeTab treats as focus movement stop here, and only the rest
                // reach the Escape and F6 shortcuts.
                if (!LibBaseApi.EnterLikeTab(this, sender, e.KeyCode))
                {
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            btnExit_Click(sender, e);
                            break;
                        // F6 moves focus to Aceptar and then runs its click handler, which closes
                        // the dialog with the current amount.
                        case Keys.F6:
                            btnAceptar.Focus();
                            btnAceptar_Click(sender, e);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

		#region Codigo Generado por el Diseñador de Windows Forms       
        private void InitializeComponent()
		{
			this.lblCalculoDeMonto = new System.Windows.Forms.Label();
			this.gbValoresDelaPlanilla = new System.Windows.Forms.Panel();
            this.lblMensaje = new System.Windows.Forms.Label();
			this.txtTotalEnriqGlobalNeto = new System.Windows.Forms.TextBox();
			this.lblTotalEnriqGlobalNeto = new System.Windows.Forms.Label();
			this.txtSueldosYSalarios = new System.Windows.Forms.TextBox();
			this.txtEnriqNetoOPerdida = new System.Windows.Forms.TextBox();
            this.lblParticipacion = new System.Windows.Forms.Label();
			this.lblC1 = new System.Windows.Forms.Label();
			this.btnAceptar = new System.Windows.Forms.Button();
			this.gbValoresDelaPlanilla.SuspendLayout();
            this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(112, 208);
			// 
			// lblCalculoDeMonto
			// 
			this.lblCalculoDeMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCalculoDeMonto.ForeColor = System.Drawing.Color.Maroon;
			this.lblCalculoDeMonto.Location = new System.Drawing.Point(40, 16);
			this.lblCalculoDeMonto.Name = "lblCalculoDeMonto";
			this.lblCalculoDeMonto.Size = new System.Drawing.Size(392, 16);
			this.lblCalculoDeMonto.TabIndex = 1;
			this.lblCalculoDeMonto.Text = "CALCULO DEL MONTO A TRASLADAR DESDE LA PLANILLA DPN-25";
			// 
			// gbValoresDelaPlanilla
			// 
			this.gbValoresDelaPlanilla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gbValoresDelaPlanilla.Controls.Add(this.lblMensaje);            
			this.gbValoresDelaPlanilla.Controls.Add(this.txtTotalEnriqGlobalNeto);
			this.gbValoresDelaPlanilla.Controls.Add(this.lblTotalEnriqGlobalNeto);
			this.gbValoresDelaPlanilla.Controls.Add(this.txtSueldosYSalarios);
			this.gbValoresDelaPlanilla.Controls.Add(this.txtEnriqNetoOPerdida);
            this.gbValoresDelaPlanilla.Controls.Add(this.lblParticipacion);                       
			this.gbValoresDelaPlanilla.Controls.Add(this.lblC1);
            this.gbValoresDelaPlanilla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbValoresDelaPlanilla.ForeColor = System.Drawing.Color.Maroon;
			this.gbValoresDelaPlanilla.Location = new System.Drawing.Point(32, 48);
			this.gbValoresDelaPlanilla.Name = "gbValoresDelaPlanilla";
			this.gbValoresDelaPlanilla.Size = new System.Drawing.Size(400, 144);
			this.gbValoresDelaPlanilla.TabIndex = 2;
			this.gbValoresDelaPlanilla.Text = "Valores de la Planilla DPN-25";
			// 
            // lblMensaje
            // 
            this.lblMensaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.Navy;
			this.lblMensaje.Location = new System.Drawing.Point(16, 104);
			this.lblMensaje.Name = "lblMensaje";
			this.lblMensaje.Size = new System.Drawing.Size(240, 32);
			this.lblMensaje.TabIndex = 6;
            this.lblMensaje.Text = "(Se trasladará a la Estimada para el cálculo del Enriquecimiento Neto Estimado)";
			// 
			// txtTotalEnriqGlobalNeto
			// 
			this.txtTotalEnriqGlobalNeto.Location = new System.Drawing.Point(248, 76);
			this.txtTotalEnriqGlobalNeto.Name = "txtTotalEnriqGlobalNeto";
			this.txtTotalEnriqGlobalNeto.Size = new System.Drawing.Size(128, 20);
			this.txtTotalEnriqGlobalNeto.TabIndex = 5;
			this.txtTotalEnriqGlobalNeto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTotalEnriqGlobalNeto
			// 
            this.lblTotalEnriqGlobalNeto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTotalEnriqGlobalNeto.ForeColor = System.Drawing.Color.Navy;
			this.lblTotalEnriqGlobalNeto.Location = new System.Drawing.Point(16, 80);
			this.lblTotalEnriqGlobalNeto.Name = "lblTotalEnriqGlobalNeto";
			this.lblTotalEnriqGlobalNeto.Size = new System.Drawing.Size(224, 16);
			this.lblTotalEnriqGlobalNeto.TabIndex = 4;
			this.lblTotalEnriqGlobalNeto.Text = "Total Enriquecimiento Global Neto :";
			// 
			// txtSueldosYSalarios
			// 
			this.txtSueldosYSalarios.Location = new System.Drawing.Point(248, 48);
			this.txtSueldosYSalarios.Name = "txtSueldosYSalarios";
			this.txtSueldosYSalarios.Size = new System.Drawing.Size(128, 20);
			this.txtSueldosYSalarios.TabIndex = 1;
			this.txtSueldosYSalarios.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtEnriqNetoOPerdida
			// 
			this.txtEnriqNetoOPerdida.Location = new System.Drawing.Point(248, 20);
			this.txtEnriqNetoOPerdida.Name = "txtEnriqNetoOPerdida";
			this.txtEnriqNetoOPerdida.Size = new System.Drawing.Size(128, 20);
			this.txtEnriqNetoOPerdida.TabIndex = 2;
			this.txtEnriqNetoOPerdida.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
            // lblParticipacion
            // 
            this.lblParticipacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblParticipacion.ForeColor = System.Drawing.Color.Navy;
            this.lblParticipacion.Location = new System.Drawing.Point(16, 56);
            this.lblParticipacion.Name = "lblParticipacion";
            this.lblParticipacion.Size = new System.Drawing.Size(224, 16);
            this.lblParticipacion.TabIndex = 1;
            this.lblParticipacion.Text = "C2: ....Participación en Sociedad : ";
            // 
			// lblC1
			// 
            this.lblC1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblC1.ForeColor = System.Drawing.Color.Navy;
			this.lblC1.Location = new System.Drawing.Point(16, 24);
			this.lblC1.Name = "lblC1";
			this.lblC1.Size = new System.Drawing.Size(224, 16);
			this.lblC1.TabIndex = 0;
			this.lblC1.Text = "C1: Enriquecimiento Neto o Pérdida Fiscal :";
			// 
			// btnAceptar
			// 
			this.btnAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAceptar.Location = new System.Drawing.Point(256, 208);
			this.btnAceptar.Name = "btnAceptar";
			this.btnAceptar.Size = new System.Drawing.Size(80, 24);
			this.btnAceptar.TabIndex = 2;
			this.btnAceptar.Text = "Aceptar";
			this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
			// 
			// frmC1C2EditableTrasladoEpn
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 238);
			this.Controls.Add(this.btnAceptar);
			this.Controls.Add(this.gbValoresDelaPlanilla);
			this.Controls.Add(this.lblCalculoDeMonto);
			this.Name = "frmC1C2EditableTrasladoEpn";
            this.Text = "Tralado DPN - EPN";
            this.Controls.SetChildIndex(this.btnExit, 0);
			this.Controls.SetChildIndex(this.lblCalculoDeMonto, 0);
			this.Controls.SetChildIndex(this.gbValoresDelaPlanilla, 0);
			this.Controls.SetChildIndex(this.btnAceptar, 0);
			this.gbValoresDelaPlanilla.ResumeLayout(false);
            this.gbValoresDelaPlanilla.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		#region Propiedades
        #region Programador
        /// <summary>
        /// Fills C1 from the first argument and locks it, puts the second argument in the salaries
        /// field, and sets the total and the stored amount to their sum. For example, 1000.00 and
        /// 250.50 give 1250.50.
        /// </summary>
        public void InicializaValoresDeLosControles(decimal valEnriqoPerdidaFiscalTerritorial, decimal valSueldosSalarios)
		{
            txtSueldosYSalarios.Text = LibBaseApi.PromptZero(2); 
            txtEnriqNetoOPerdida.Text = LibConvert.ToStr(valEnriqoPerdidaFiscalTerritorial);
            txtEnriqNetoOPerdida.Enabled = false;
            txtSueldosYSalarios.Text = LibConvert.ToStr(valSueldosSalarios);

            mMontoAtrasladar = valEnriqoPerdidaFiscalTerritorial + valSueldosSalarios;
            txtTotalEnriqGlobalNeto.Text = LibConvert.ToStr(mMontoAtrasladar);
            txtTotalEnriqGlobalNeto.Enabled = false;
        }
        #endregion Programador
        #endregion Propiedades

        private void btnAceptar_Click(object sender, System.EventArgs e)
        {
			try
            {
                Close();
			}
            catch(Exception exc)
            {
				LibError.Show(exc);			
			}	            
        }

        /// <summary>
        /// Zeroes the amount before the base exit runs, so a caller reading MontoATrasladar after
        /// Escape or Exit gets 0 and not the last total.
        /// </summary>
        protected override void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                mMontoAtrasladar = 0;
                base.btnExit_Click(sender, e);
            }
            catch (Exception exc)
            {
                LibError.Show(exc);
            }
        }

        public decimal MontoATrasladar
        {
            get{return mMontoAtrasladar;}
        }
        
        /// <summary>
        /// Text that is not a valid money value cancels validation, which keeps focus in the field.
        /// Otherwise the locked C1 value is added to the new salaries value, and the sum is shown
        /// and stored. With C1 at 1000.00, typing 300 makes both the total and MontoATrasladar
        /// 1300.00.
        /// </summary>
        private void txtSueldosYSalarios_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
			try
            {

                if (LibInOut.IsInputMoney(txtSueldosYSalarios.Text, true) == false)
                {
                    e.Cancel = true;
                }
                else
                {
                    decimal insNuevoTotal = LibConvert.ToDec(txtEnriqNetoOPerdida.Text) + LibConvert.ToDec(txtSueldosYSalarios.Text);
                    txtTotalEnriqGlobalNeto.Text = LibConvert.ToStr(insNuevoTotal);
                    mMontoAtrasladar = insNuevoTotal;
                }

			}
            catch(Exception exc)
            {
				LibError.Show(exc);			
			}
		}

        /// <summary>
        /// Swallows keys that are not valid in a decimal entry, and a second decimal separator when
        /// the text already has one.
        /// </summary>
        private void txtSueldosYSalarios_KeyPress(object sender, KeyPressEventArgs e)
        {
			try
            {
                if (LibInOut.KeyIsValidForDec(e, true) == false)
                {
                    e.Handled = true;
                }
                else if (LibInOut.KeyIsDecimalSeparatorAndIsAlreadySet(sender, e))
                {
                    e.Handled = true;
                }
		
			}
            catch(Exception exc)
            {
				LibError.Show(exc);			
			}
		}        
    }
}
