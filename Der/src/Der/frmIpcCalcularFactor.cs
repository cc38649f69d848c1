/*
 * A dialog that takes two dates, asks clsIpcNav for the price index at each date and for the
 * percentage between them, and shows both indices, the percentage and the factor 1 + percentage /
 * 100. InitLookAndFeel creates the clsIpcNav instance and resets the fields, so it has to run
 * before Calcular is pressed. The form adds itself to LibApp's form collection on Load and removes
 * itself in Dispose. Escape closes it and F6 calculates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LibCyretra.Base;

namespace Der
{
	public class frmIpcCalcularFactor : System.Windows.Forms.Form
	{
      private System.Windows.Forms.Label lblFechaInicial;
      private System.Windows.Forms.Label lblFechaFinal;
      private System.Windows.Forms.DateTimePicker dtpFechaInicial;
      private System.Windows.Forms.DateTimePicker dtpFechaFinal;
      private System.Windows.Forms.Label lblIndiceInicial;
      private System.Windows.Forms.Label lblIndiceFinal;
      private System.Windows.Forms.Label lblFactor;
      private System.Windows.Forms.Label lblPorcentaje;
      /// <summary>
      /// The lne labels only display results; InitLookAndFeel recolors them as fields that are
      /// never edited.
      /// </summary>
      private System.Windows.Forms.Label lneIndiceInicial;
      private System.Windows.Forms.Label lneIndiceFinal;
      private System.Windows.Forms.Label lneFactor;
      private System.Windows.Forms.Label lnePorcentaje;
      private System.Windows.Forms.Button btnCalcular;
      private System.Windows.Forms.Button btnSalir;

		private System.ComponentModel.Container components = null;
      /// <summary>
      /// Created only in InitLookAndFeel and null until then, so a calculation requested before
      /// that call throws and the exception is shown through LibError.
      /// </summary>
      private clsIpcNav insIpc;

		public frmIpcCalcularFactor()
		{
			InitializeComponent();

         // Both buttons and both date pickers share one key handler, so Escape and F6 work from
         // any of them.
         btnCalcular.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
         btnSalir.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
         dtpFechaInicial.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
         dtpFechaFinal.KeyDown += new System.Windows.Forms.KeyEventHandler(CheckForSpecialKeys);
      }
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
         // Takes the form back out of the LibApp collection it joined in the Load handler.
         LibApp.RemoveFormFromCollection(this);
      }

      private void InitializeComponent()
      {
         this.lblFechaInicial = new System.Windows.Forms.Label();
         this.lblFechaFinal = new System.Windows.Forms.Label();
         this.dtpFechaInicial = new System.Windows.Forms.DateTimePicker();
         this.dtpFechaFinal = new System.Windows.Forms.DateTimePicker();
         this.lblIndiceInicial = new System.Windows.Forms.Label();
         this.lblIndiceFinal = new System.Windows.Forms.Label();
         this.lblFactor = new System.Windows.Forms.Label();
         this.lblPorcentaje = new System.Windows.Forms.Label();
         this.lneIndiceInicial = new System.Windows.Forms.Label();
         this.lneIndiceFinal = new System.Windows.Forms.Label();
         this.lneFactor = new System.Windows.Forms.Label();
         this.lnePorcentaje = new System.Windows.Forms.Label();
         this.btnCalcular = new System.Windows.Forms.Button();
         this.btnSalir = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // lblFechaInicial
         // 
         this.lblFechaInicial.ForeColor = System.Drawing.Color.Navy;
         this.lblFechaInicial.Location = new System.Drawing.Point(8, 20);
         this.lblFechaInicial.Name = "lblFechaInicial";
         this.lblFechaInicial.Size = new System.Drawing.Size(88, 16);
         this.lblFechaInicial.TabIndex = 0;
         this.lblFechaInicial.Text = "Fecha Inicial";
         // 
         // lblFechaFinal
         // 
         this.lblFechaFinal.ForeColor = System.Drawing.Color.Navy;
         this.lblFechaFinal.Location = new System.Drawing.Point(8, 44);
         this.lblFechaFinal.Name = "lblFechaFinal";
         this.lblFechaFinal.Size = new System.Drawing.Size(88, 16);
         this.lblFechaFinal.TabIndex = 2;
         this.lblFechaFinal.Text = "Fecha Final";
         // 
         // dtpFechaInicial
         // 
         this.dtpFechaInicial.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.dtpFechaInicial.CustomFormat = "dd/MM/yyyy";
         this.dtpFechaInicial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.dtpFechaInicial.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpFechaInicial.Location = new System.Drawing.Point(104, 16);
         this.dtpFechaInicial.Name = "dtpFechaInicial";
         this.dtpFechaInicial.Size = new System.Drawing.Size(96, 20);
         this.dtpFechaInicial.TabIndex = 1;
         // 
         // dtpFechaFinal
         // 
         this.dtpFechaFinal.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.dtpFechaFinal.CustomFormat = "dd/MM/yyyy";
         this.dtpFechaFinal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.dtpFechaFinal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
         this.dtpFechaFinal.Location = new System.Drawing.Point(104, 40);
         this.dtpFechaFinal.Name = "dtpFechaFinal";
         this.dtpFechaFinal.Size = new System.Drawing.Size(96, 20);
         this.dtpFechaFinal.TabIndex = 3;
         // 
         // lblIndiceInicial
         // 
         this.lblIndiceInicial.ForeColor = System.Drawing.Color.Navy;
         this.lblIndiceInicial.Location = new System.Drawing.Point(240, 16);
         this.lblIndiceInicial.Name = "lblIndiceInicial";
         this.lblIndiceInicial.Size = new System.Drawing.Size(88, 16);
         this.lblIndiceInicial.TabIndex = 4;
         this.lblIndiceInicial.Text = "Indice Inicial";
         // 
         // lblIndiceFinal
         // 
         this.lblIndiceFinal.ForeColor = System.Drawing.Color.Navy;
         this.lblIndiceFinal.Location = new System.Drawing.Point(240, 40);
         this.lblIndiceFinal.Name = "lblIndiceFinal";
         this.lblIndiceFinal.Size = new System.Drawing.Size(88, 16);
         this.lblIndiceFinal.TabIndex = 6;
         this.lblIndiceFinal.Text = "Indice Final";
         // 
         // lblFactor
         // 
         this.lblFactor.ForeColor = System.Drawing.Color.Navy;
         this.lblFactor.Location = new System.Drawing.Point(240, 64);
         this.lblFactor.Name = "lblFactor";
         this.lblFactor.Size = new System.Drawing.Size(88, 16);
         this.lblFactor.TabIndex = 8;
         this.lblFactor.Text = "Factor";
         // 
         // lblPorcentaje
         // 
         this.lblPorcentaje.ForeColor = System.Drawing.Color.Navy;
         this.lblPorcentaje.Location = new System.Drawing.Point(240, 88);
         this.lblPorcentaje.Name = "lblPorcentaje";
         this.lblPorcentaje.Size = new System.Drawing.Size(88, 16);
         this.lblPorcentaje.TabIndex = 10;
         this.lblPorcentaje.Text = "Porcentaje";
         // 
         // lneIndiceInicial
         // 
         this.lneIndiceInicial.ForeColor = System.Drawing.Color.DarkGoldenrod;
         this.lneIndiceInicial.Location = new System.Drawing.Point(336, 16);
         this.lneIndiceInicial.Name = "lneIndiceInicial";
         this.lneIndiceInicial.Size = new System.Drawing.Size(128, 16);
         this.lneIndiceInicial.TabIndex = 5;
         this.lneIndiceInicial.Text = "lneIndiceInicial";
         this.lneIndiceInicial.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // lneIndiceFinal
         // 
         this.lneIndiceFinal.ForeColor = System.Drawing.Color.DarkGoldenrod;
         this.lneIndiceFinal.Location = new System.Drawing.Point(336, 40);
         this.lneIndiceFinal.Name = "lneIndiceFinal";
         this.lneIndiceFinal.Size = new System.Drawing.Size(128, 16);
         this.lneIndiceFinal.TabIndex = 7;
         this.lneIndiceFinal.Text = "lneIndiceFinal";
         this.lneIndiceFinal.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // lneFactor
         // 
         this.lneFactor.ForeColor = System.Drawing.Color.DarkGoldenrod;
         this.lneFactor.Location = new System.Drawing.Point(336, 64);
         this.lneFactor.Name = "lneFactor";
         this.lneFactor.Size = new System.Drawing.Size(128, 16);
         this.lneFactor.TabIndex = 9;
         this.lneFactor.Text = "lneFactor";
         this.lneFactor.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // lnePorcentaje
         // 
         this.lnePorcentaje.ForeColor = System.Drawing.Color.DarkGoldenrod;
         this.lnePorcentaje.Location = new System.Drawing.Point(336, 88);
         this.lnePorcentaje.Name = "lnePorcentaje";
         this.lnePorcentaje.Size = new System.Drawing.Size(128, 16);
         this.lnePorcentaje.TabIndex = 11;
         this.lnePorcentaje.Text = "lnePorcentaje";
         this.lnePorcentaje.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // btnCalcular
         // 
         this.btnCalcular.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnCalcular.Location = new System.Drawing.Point(296, 128);
         this.btnCalcular.Name = "btnCalcular";
         this.btnCalcular.Size = new System.Drawing.Size(72, 24);
         this.btnCalcular.TabIndex = 12;
         this.btnCalcular.Text = "&Calcular";
         this.btnCalcular.Click += new System.EventHandler(this.btnCalcular_Click);
         // 
         // btnSalir
         // 
         this.btnSalir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.btnSalir.Location = new System.Drawing.Point(392, 128);
         this.btnSalir.Name = "btnSalir";
         this.btnSalir.Size = new System.Drawing.Size(72, 24);
         this.btnSalir.TabIndex = 13;
         this.btnSalir.Text = "&Salir";
         this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
         // 
         // frmIpcCalcularFactor
         // 
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
         this.BackColor = System.Drawing.Color.WhiteSmoke;
         this.ClientSize = new System.Drawing.Size(480, 157);
         this.Controls.Add(this.btnSalir);
         this.Controls.Add(this.btnCalcular);
         this.Controls.Add(this.lnePorcentaje);
         this.Controls.Add(this.lneFactor);
         this.Controls.Add(this.lneIndiceFinal);
         this.Controls.Add(this.lneIndiceInicial);
         this.Controls.Add(this.lblPorcentaje);
         this.Controls.Add(this.lblFactor);
         this.Controls.Add(this.lblIndiceFinal);
         this.Controls.Add(this.lblIndiceInicial);
         this.Controls.Add(this.dtpFechaFinal);
         this.Controls.Add(this.dtpFechaInicial);
         this.Controls.Add(this.lblFechaFinal);
         this.Controls.Add(this.lblFechaInicial);
         this.Name = "frmIpcCalcularFactor";
         this.Text = "Calcular Factor I.P.C.";
         this.Load += new System.EventHandler(this.frmIpcCalcularFactor_Load);
         this.ResumeLayout(false);

      }
      private void CheckForSpecialKeys(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         try
         {
            // Only when EnterLikeTab does not handle the key are Escape and F6 mapped to the Salir
            // and Calcular actions.
            if (!LibBaseApi.EnterLikeTab(this, sender, e.KeyCode))
            {
               switch (e.KeyCode)
               {
                  case Keys.Escape:
                     btnSalir_Click(sender, e);
                     break;
                  case Keys.F6:
                     btnCalcular_Click(sender, e);
                     break;
               }
            }
         }
         catch (Exception exc)
         {
            LibError.Show(exc);
         }
      }
      //-------------------------------------------------------------------
      public void InitLookAndFeel()
      {
         this.insIpc = new clsIpcNav();
         this.ClrFormValues();
         this.lneFactor.ForeColor = LibColor.EditingNeverFieldForeColor();
         this.lneIndiceFinal.ForeColor = LibColor.EditingNeverFieldForeColor();
         this.lneIndiceInicial.ForeColor = LibColor.EditingNeverFieldForeColor();
         this.lnePorcentaje.ForeColor = LibColor.EditingNeverFieldForeColor();
      }
      //-------------------------------------------------------------------
      private void ClrFormValues()
      {
         // Both dates start at today and the four results at 0.
         this.dtpFechaInicial.Value = DateTime.Now;
         this.dtpFechaFinal.Value = DateTime.Now;
         this.lneIndiceInicial.Text = LibConvert.ToStr(0);
         this.lneIndiceFinal.Text = LibConvert.ToStr(0);
         this.lneFactor.Text = LibConvert.ToStr(0);
         this.lnePorcentaje.Text = LibConvert.ToStr(0);
      }
      //-------------------------------------------------------------------
      private void CalculaElFactor()
      {
         // The percentage comes from clsIpcNav for the whole span, not from the two indices read
         // below, which are only displayed.
         decimal porcentaje = this.insIpc.BuscaPorcentajeIpc(this.dtpFechaInicial.Value, this.dtpFechaFinal.Value);
         decimal indiceInicial = this.insIpc.BuscaIpcDeFecha(this.dtpFechaInicial.Value);
         decimal indiceFinal = this.insIpc.BuscaIpcDeFecha(this.dtpFechaFinal.Value);
         // Turns the percentage into a multiplier: 12.5 percent gives 1 + 12.5 / 100 = 1.125.
         decimal factor = 1 + (porcentaje / 100);
         // Every value is shown with five decimals.
         this.lneIndiceInicial.Text = LibConvert.NumToString(indiceInicial, 5);
         this.lneIndiceFinal.Text = LibConvert.NumToString(indiceFinal, 5);
         this.lneFactor.Text = LibConvert.NumToString(factor, 5);
         this.lnePorcentaje.Text = LibConvert.NumToString(porcentaje, 5);
         this.lneFactor.Text = LibConvert.NumToString(factor, 5);
         this.lnePorcentaje.Text = LibConvert.NumToString(porcentaje, 5);
         this.lneIndiceInicial.Text = LibConvert.NumToString(indiceInicial, 5);
         this.lneIndiceFinal.Text = LibConvert.NumToString(indiceFinal, 5);
         this.lneFactor.Text = LibConvert.NumToString(factor, 5);
         this.lnePorcentaje.Text = LibConvert.NumToString(porcentaje, 5);
      }
      //-------------------------------------------------------------------
      private void btnCalcular_Click(object sender, System.EventArgs e)
      {
         // Any exception from the lookups is shown to the user instead of leaving the handler.
         try
         {
            this.CalculaElFactor();
         }
         catch (Exception exc)
         {
            LibError.Show(exc);
         }
      }
      //-------------------------------------------------------------------
      private void btnSalir_Click(object sender, System.EventArgs e)
      {
         try
         {
            this.Close();
         }
         catch (Exception exc)
         {
            LibError.Show(exc);
         }
      }
      //-------------------------------------------------------------------
      private void frmIpcCalcularFactor_Load(object sender, System.EventArgs e)
      {
         try
         {
            // Registers the open form with LibApp's form collection.
            LibApp.AddFormToCollection(this);
         }
         catch (Exception exc)
         {
            LibError.Show(exc);
         }
      }
      //-------------------------------------------------------------------
	}
}
