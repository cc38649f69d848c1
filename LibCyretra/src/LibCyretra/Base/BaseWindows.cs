/*
 * Small Windows helpers: fixed-width string cutting and padding, a backspace test, opening mailto
 * links and URLs through the shell, an administrator check for the current Windows identity, and a
 * button that shows the system elevation shield. FillWithCharToRight and FillWithCharToLeft pass
 * the first character of their pad string to FillWithChar, which cuts the text with TruncStr
 * before padding it to the requested width.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;

namespace LibCyretra.Base {
   public partial class LibText : LibString
   {
      protected LibText() { }

      /// <summary>
      /// Returns the text before the first separator and leaves the rest in refText, with the
      /// separator dropped; "a;b;c" with ";" returns "a" and leaves "b;c". With no separator the
      /// whole text is returned and refText becomes empty.
      /// </summary>
      public static string ExtractUntilSeparatorAndCut(ref string refText, string valSeparator)
      {
         string toReturn;
         if(LibString.IndexOf(refText, valSeparator) >= 0) {
            toReturn = Mid(refText, 0, IndexOf(refText, valSeparator));
            refText = Mid(refText, toReturn.Length + valSeparator.Length, Len(refText, false));
         } else {
            toReturn = refText;
            refText = "";
         }
         return toReturn;
      }

      public static string FillWithCharToRight(string valText, string valChar, byte valNumberOfChars)
      {
         return FillWithChar(eAlignmentType.Right, valText, valChar[0], valNumberOfChars);
      }

      public static string FillWithCharToLeft(string valText, string valChar, byte valNumberOfChars)
      {
         return FillWithChar(eAlignmentType.Left, valText, valChar[0], valNumberOfChars);
      }

      /// <summary>
      /// Right pads on the right with PadRight and Left pads on the left with PadLeft; "ab" with
      /// '0' and width 5 gives "ab000" for Right and "000ab" for Left. Longer text keeps only its
      /// leading characters.
      /// </summary>
      public static string FillWithChar(eAlignmentType valAlignment, string valText, char valChar, byte valWidth)
      {
         string toReturn = TruncStr(valText, valWidth);

         switch(valAlignment) {
            case eAlignmentType.Right:
               toReturn = toReturn.PadRight(valWidth,valChar);
               break;
            case eAlignmentType.Left:
               toReturn = toReturn.PadLeft(valWidth, valChar);
               break;
         }
         return toReturn;
      }

      public static string TruncStr(string valText, byte valLen)
      {
         if(LibConvert.IsNull(valLen)) {
            return "";
         }

         string toReturn;
         if(valText.Length > valLen) {
            toReturn = Mid(valText, 0, valLen);
         } else {
            toReturn = valText;
         }
         return toReturn;
      }
   }

   public partial class LibInOut
   {
      private LibInOut() { }

      /// <summary>
      /// Code 8 is the ASCII backspace character.
      /// </summary>
      public static bool KeyChrIsBackSpace(char valValue)
      {
         return LibConvert.ToAsc(valValue) == 8;
      }
   }

   public class LibDiagnostics {

      public LibDiagnostics() {
      }

      /// <summary>
      /// CRLF breaks in the body become %0D%0A so they survive inside the mailto URI;
      /// UseShellExecute hands the URI to the default mail handler.
      /// </summary>
      public static void MailTo(string valMailTo, string valSubject, string valBody)
      {
         string processString = "mailto:" + valMailTo + "?subject=" + valSubject;
         if(valBody.Length > 0) {
            processString += "&body=" + LibString.Replace(valBody,LibString.CRLF(),"%0D%0A");
         }         
         System.Diagnostics.Process texeProcess = new System.Diagnostics.Process();
         texeProcess.StartInfo.FileName = processString;
         texeProcess.StartInfo.Arguments = "";
         texeProcess.StartInfo.UseShellExecute = true;
         texeProcess.StartInfo.RedirectStandardOutput = false;
         texeProcess.Start();
      }

      public static void VisitLink(string valLink) {
         System.Diagnostics.Process.Start(valLink);
      }
   }
   // End of class LibDiagnostics

   public class LibSecurity
   {
      private static bool CurrentWindowsIdentityIsInRole(WindowsBuiltInRole valRole)
      {
         WindowsIdentity identity = WindowsIdentity.GetCurrent();
         WindowsPrincipal principal = new WindowsPrincipal(identity);
         return principal.IsInRole(valRole);
      }

      public static bool CurrentWindowsIdentityIsAdministrator()
      {
         // On Windows 98 or ME the user counts as administrator without any role check.
         if(LibOSVersion.IsOSMeOr98()) {
            return true;
         }
         return CurrentWindowsIdentityIsInRole(WindowsBuiltInRole.Administrator);
      }
   }
}

public class IGShieldButton : Button
{
   [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
   static extern IntPtr SendMessage(System.Runtime.InteropServices.HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

   const uint BCM_SETSHIELD = 0x160C;

   private bool m_showShield;


   public IGShieldButton()
   {
      FlatStyle = FlatStyle.Flat;
      ShowShield = false;
   }

   /// <summary>
   /// The shield is drawn by the system control, so showing it switches FlatStyle to System, and
   /// hiding it does not restore the earlier style. Reading Handle creates the window handle if it
   /// does not exist yet.
   /// </summary>
   public bool ShowShield
   {
      get { return m_showShield; }
      set
      {
         m_showShield = value;

         if (m_showShield &&
             FlatStyle != FlatStyle.System)
            FlatStyle = FlatStyle.System;

         SendMessage(new System.Runtime.InteropServices.HandleRef(this, Handle),
                     BCM_SETSHIELD, IntPtr.Zero,
                     new IntPtr(m_showShield ? 1 : 0));
      }
   }
}
