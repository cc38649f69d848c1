/*
 * Shows messages to the user in two styles. Plain string messages go through a standard
 * MessageBox, while StringBuilder messages open the modal LibFrmProtectMessage form with a message
 * type. Both GeneralMessage overloads fill an empty title with the application name. When the
 * TestAnswer hook is set, they return its answer instead of showing anything, so callers run
 * without a dialog. Programmer messages appear only under a debugger, so in a deployed program
 * they are silent.
 */
using System;
using System.Windows.Forms;
using System.Text;
using LibCyretra.Base;

namespace LibCyretra.Base
{
    public partial class LibMsg
    {
        private LibMsg() { }

        private static DialogResult GeneralMessage(String valMessage, string valTitle, MessageBoxButtons valButton, MessageBoxIcon valIcon, MessageBoxDefaultButton valDefaultButton, MessageBoxOptions valOptions)
        {
            // valTitle must not be null; an empty title becomes LibApp.AppName when that is known,
            // and otherwise the box has no title.
            if (valTitle.Length == 0 && LibApp.AppName.Length > 0)
            {
                valTitle = LibApp.AppName;
            }
            // TestAnswer receives the message, the final title and the buttons; its result is
            // returned as if the user had clicked it.
            if (TestAnswer != null)
                return TestAnswer(valMessage, valTitle, valButton);
            return MessageBox.Show(valMessage, valTitle, valButton, valIcon);
        }
        private static DialogResult GeneralMessage(IWin32Window refOwner, String valMessage, string valTitle, MessageBoxButtons valButton, MessageBoxIcon valIcon, MessageBoxDefaultButton valDefaultButton, MessageBoxOptions valOptions)
        {
            if (valTitle.Length == 0 && LibApp.AppName.Length > 0)
            {
                valTitle = LibApp.AppName;
            }
            if (TestAnswer != null)
                return TestAnswer(valMessage, valTitle, valButton);
            return MessageBox.Show(refOwner, valMessage, valTitle, valButton, valIcon);
        }

        private static void ShowLibFrmProtectMessage(eMessageType valMessageType, string valTitle, StringBuilder valMessage, string valProductName)
        {
            // The form is modal and is disposed after it closes, so each call blocks until the
            // user dismisses it.
            LibFrmProtectMessage frmMsg = new LibFrmProtectMessage(valMessageType, valTitle, valMessage, valProductName);
            frmMsg.ShowDialog();
            frmMsg.Dispose();
        }
        public static void Warning(StringBuilder valMessage, string valTitle, string valProductName)
        {
            ShowLibFrmProtectMessage(eMessageType.Advertencia, valTitle, valMessage, valProductName);
        } 
        public static void Alert(StringBuilder valMessage, string valTitle, string valProductName)
        {
            ShowLibFrmProtectMessage(eMessageType.Alerta, valTitle, valMessage, valProductName);
        } 
        public static void Error(StringBuilder valMessage, string valTitle, string valProductName)
        {
            ShowLibFrmProtectMessage(eMessageType.Error, valTitle, valMessage, valProductName);
        }
        public static void Information(StringBuilder valMessage, string valTitle, string valProductName)
        {
            ShowLibFrmProtectMessage(eMessageType.Informacion, valTitle, valMessage, valProductName);
        }

        public static void Warning(string valMessage)
        {
            // Warning shows no icon, Alert uses the exclamation icon, and Error uses the hand
            // icon.
            GeneralMessage(valMessage, "ADVERTENCIA", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        public static void Warning(IWin32Window refOwner, string valMessage)
        {
            GeneralMessage(refOwner, valMessage, "ADVERTENCIA", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        public static void Alert(string valMessage, string valTitle)
        {
            GeneralMessage(valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        public static void Error(string valMessage, string valTitle)
        {
            GeneralMessage(valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }
        public static void Programmer(string valMessage)
        {
            // Silent unless a debugger is attached; LibARReport.FindControl uses this to report a
            // missing control to the developer only.
            if (LibApp.IsRunningFromIde())
            {
                GeneralMessage(valMessage, "MENSAJE PROGRAMADOR", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            }
        }

        public static bool YesNoMsg(string valMessage, string valTitle)
        {
            bool refResult = false;
            DialogResult valAnswer = GeneralMessage(valMessage, valTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
            // Only Yes counts as true; No, or any other answer a TestAnswer hook returns, gives
            // false.
            if (valAnswer == DialogResult.Yes)
            {
                refResult = true;
            }
            else
            {
                refResult = false;
            }
            return refResult;
        }


        internal static string MsgValueExceedLimitsForDataType(string valValue, string valDataTypeLowerLimit, string valDataTypeUpperLimit)
        {
            string result;
            // Builds the value line, a blank line, an allowed-range heading, and then one bulleted
            // line each for the lower and upper limit.
            result = "El valor especificado '" + valValue + "' está fuera de los límites para el tipo de datos asociado." +
                "\n" + "\n" + "Intervalo permitido: " + "\n" + LibMsg.Bullet() +
                "Límite Inferior: " + valDataTypeLowerLimit + "\n" + LibMsg.Bullet() + "Límite Superior: " + valDataTypeUpperLimit;
            return result;
        }
        internal static string Bullet()
        {
            // A tab, an asterisk and two spaces, used to indent list lines inside message text.
            return "\t" + "*" + "  ";
        }

        public static void Show(string valMessage)
        {
            // Passes an empty title, so GeneralMessage puts the application name on the box.
            GeneralMessage(valMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Aly(string valMessage)
        {
            GeneralMessage(valMessage, "ALY", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

    }
}
