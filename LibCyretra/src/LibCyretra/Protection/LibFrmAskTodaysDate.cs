/*
 * Asks the user to type today's date and reports through two flags: whether the text was a valid
 * date equal to the computer's date, and whether the user chose to leave. Closing the window any
 * other way leaves both flags false.
 */
using System;
using System.Windows.Forms;
using LibCyretra.Base;

namespace LibCyretra.Protection
{
    /// <summary>Asks the user for today's date; it is valid only when it is the computer's date.</summary>
    internal class LibFrmAskTodaysDate : LibFrmProtectBase
    {
        private readonly TextBox txtFecha;

        public bool EsUnaFechaValida { get; private set; }
        public bool HasToExitApplication { get; private set; }

        public LibFrmAskTodaysDate(string valText) : base("Fecha de Hoy")
        {
            AddText(valText);
            AddText("Introduzca la fecha de hoy (dd/mm/aaaa):");
            txtFecha = AddInput("txtFecha", 100);
            AddButton("btnAceptar", "Aceptar", delegate
            {
                // Text that is not a date gives false without conversion, because && stops at the
                // first check.
                EsUnaFechaValida = LibDate.IsValidTextForDate(txtFecha.Text) && LibDate.F1IsEqualToF2(LibConvert.ToDate(txtFecha.Text), LibDate.Today());
                Close();
            });
            AddButton("btnSalir", "Salir del Programa", delegate { HasToExitApplication = true; Close(); });
        }
    }
}
