/*
 * Builds a licence message dialog on LibFrmProtectBase. The title gets " - " and the product name
 * when one is given. The message type is shown upper-cased and bold above the text, and an Aceptar
 * button, which is also the Enter key's button, closes it.
 */
using System;
using System.Drawing;
using System.Text;

namespace LibCyretra.Base
{
    /// <summary>The message box of the licence processes: kind of message, text and product.</summary>
    internal class LibFrmProtectMessage : LibCyretra.Protection.LibFrmProtectBase
    {
        public LibFrmProtectMessage(eMessageType valMessageType, string valTitle, StringBuilder valMessage, string valProductName)
            : base(String.IsNullOrEmpty(valProductName) ? valTitle : valTitle + " - " + valProductName)
        {
            AddText(valMessageType.ToString().ToUpper()).Font = new Font(Font, FontStyle.Bold);
            AddText(valMessage.ToString());
            AcceptButton = AddButton("btnAceptar", "Aceptar", delegate { Close(); });
        }
    }
}
