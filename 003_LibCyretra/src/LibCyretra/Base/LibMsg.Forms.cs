using System;
using System.Windows.Forms;

namespace LibCyretra.Base
{
    public partial class LibMsg
    {
        /// <summary>
        /// Set only by the tests (internal, seen by the Tests assembly): answers each message in place
        /// of the message box, which would wait for a user.
        /// </summary>
        internal static Func<string, string, MessageBoxButtons, DialogResult> TestAnswer;

        /// <summary>Message for the programmer.</summary>
        public static void PM(string valMessage)
        {
            Programmer(valMessage);
        }

        /// <summary>The record was not stored: why, in valMessage.</summary>
        public static void ValidationError(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Warning(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Information(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Error(IWin32Window refOwner, string valMessage, string valTitle)
        {
            GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        public static void Success(IWin32Window refOwner, string valMessage)
        {
            Information(refOwner, valMessage, "");
        }

        /// <summary>True only for Yes.</summary>
        public static bool YesNoMsg(IWin32Window refOwner, string valMessage, string valTitle)
        {
            return GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.Yes;
        }

        public static bool YesNoMsg(string valMessage)
        {
            return YesNoMsg(valMessage, "");
        }

        /// <summary>True only for OK.</summary>
        public static bool OkCancelMsg(IWin32Window refOwner, string valMessage, string valTitle)
        {
            return GeneralMessage(refOwner, valMessage, valTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) == DialogResult.OK;
        }

        public static void ShowRequiredFields(IWin32Window refOwner, string valRequiredFields)
        {
            Warning(refOwner, "Los campos requeridos son: " + valRequiredFields, "Campos Requeridos");
        }

        /// <summary>The record can not be deleted while records of valForeignTable use it.</summary>
        public static void ForeignKeyCanNotBeDeleted(string valTableName, string valForeignTable, LibCyretra.DefGen.eGender valGender)
        {
            Warning("No se puede eliminar " + (valGender == LibCyretra.DefGen.eGender.Female ? "esta " : "este ") + valTableName
                + " porque está siendo usad" + (valGender == LibCyretra.DefGen.eGender.Female ? "a" : "o") + " en " + valForeignTable + ".");
        }
    }
}
