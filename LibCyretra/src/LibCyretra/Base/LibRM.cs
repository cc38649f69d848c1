/*
 * Recognises the end-session query that carries the close-application flag and records in
 * PendingRequest that such a request arrived.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LibCyretra.Base
{
   public class LibRM
   {
      public LibRM()
      {
      }

      private const int WM_QUERYENDSESSION     = 0x0011;
      private const int ENDSESSION_CLOSEAPP   = 0x00000001;
      
      public static bool IsRestartMessage(Message msg)
      {
         bool toReturn = false;
         if (msg.Msg == WM_QUERYENDSESSION)
         {
            // The flag bit must be set in LParam; nothing in this class clears PendingRequest once
            // it is true.
            if((((Int64)msg.LParam) & ENDSESSION_CLOSEAPP) == 1) {
               toReturn = true;
               mPendingRequest = true;
            }
         }
         return toReturn;
      }

      private static bool mPendingRequest;

      public static bool PendingRequest {
         get { return mPendingRequest; }
      }
   }
}
