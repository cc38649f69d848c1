/*
 * Shows an error's description, exception type and call stack in a dialog owned by the given form.
 * The additional information and the user are shown only when they are not empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibCyretra.Base;

namespace LibCyretra.Protection
{
    /// <summary>Shows an unexpected error: description, type, additional information and call stack.</summary>
    internal class LibFrmError : LibFrmProtectBase
    {
        public LibFrmError(Form valOwner, string valMessage, string valStackTrace, string valExceptionType, string valAdditionalInfo, string valUserName)
            : base("Error en Proceso")
        {
            Owner = valOwner;
            AddText("Ocurrió un error en " + LibError.ProgramName + " " + LibError.ProgramVersion).Font = new Font(Font, FontStyle.Bold);
            AddText("Descripción: " + valMessage);
            AddText("Tipo de Excepción: " + valExceptionType);
            // Length needs a non-null string, so callers pass empty strings for absent values.
            if (valAdditionalInfo.Length > 0)
                AddText("Información Adicional: " + valAdditionalInfo);
            if (valUserName.Length > 0)
                AddText("Usuario: " + valUserName);
            // The stack trace goes in a read-only, scrollable box so that long traces fit.
            Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Size = new Size(480, 120), Text = valStackTrace });
            // Made the accept button, so Enter closes the window.
            AcceptButton = AddButton("btnAceptar", "Aceptar", delegate { Close(); });
        }
    }
}
