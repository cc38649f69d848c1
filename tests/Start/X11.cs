/*
 * Opens its own connection to the default X display and scans the root window's direct children
 * for a title that contains the given text. When no such window is found, it sleeps 200 ms and
 * scans again, until the timeout. The first match gets the standard WM_DELETE_WINDOW client
 * message, and the display connection is closed in finally.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Tests.Start {
   /// <summary>Closes a window of any program on the test's X display, as its close button does.</summary>
   public static class X11 {
      [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr valName);
      [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr d);
      [DllImport("libX11.so.6")] static extern IntPtr XDefaultRootWindow(IntPtr d);
      /// <summary>
      /// Xlib allocates the children array, and it must be released with XFree.
      /// </summary>
      [DllImport("libX11.so.6")] static extern int XQueryTree(IntPtr d, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out uint n);
      [DllImport("libX11.so.6")] static extern int XFetchName(IntPtr d, IntPtr w, out IntPtr name);
      [DllImport("libX11.so.6")] static extern int XFree(IntPtr p);
      [DllImport("libX11.so.6")] static extern IntPtr XInternAtom(IntPtr d, string name, bool onlyIfExists);
      [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr d, IntPtr w, bool propagate, IntPtr mask, ref XClientMessageEvent ev);
      [DllImport("libX11.so.6")] static extern int XFlush(IntPtr d);

      [StructLayout(LayoutKind.Sequential)]
      struct XClientMessageEvent {
         /// <summary>
         /// The long fields of the C struct are IntPtr here, which matches their size on 64-bit
         /// Linux.
         /// </summary>
         public int type; public IntPtr serial; public bool send_event; public IntPtr display; public IntPtr window;
         public IntPtr message_type; public int format; public IntPtr l0, l1, l2, l3, l4;
      }

      /// <summary>Waits for a top-level window whose title contains valTitle and closes it; false when none appeared.</summary>
      public static bool CloseWindow(string valTitle, int valTimeoutMs) {
         IntPtr d = XOpenDisplay(IntPtr.Zero);
         try {
            // Counts sleep steps, not clock time. A 60000 ms timeout gives 300 scans plus the time
            // the scans take.
            for (int vWaited = 0; vWaited < valTimeoutMs; vWaited += 200) {
               IntPtr root, parent, children;
               uint n;
               XQueryTree(d, XDefaultRootWindow(d), out root, out parent, out children, out n);
               for (int i = 0; i < n; i++) {
                  IntPtr w = Marshal.ReadIntPtr(children, i * IntPtr.Size), name;
                  // A zero status or a null name means the window has no title, and it is skipped.
                  if (XFetchName(d, w, out name) != 0 && name != IntPtr.Zero) {
                     string vTitle = Marshal.PtrToStringAnsi(name);
                     XFree(name);
                     if (vTitle.Contains(valTitle)) {
                        // Type 33 is ClientMessage. Format 32 carries the data as longs, with the
                        // delete atom in the first one.
                        XClientMessageEvent ev = new XClientMessageEvent { type = 33, window = w, format = 32,
                           message_type = XInternAtom(d, "WM_PROTOCOLS", false), l0 = XInternAtom(d, "WM_DELETE_WINDOW", false) };
                        XSendEvent(d, w, false, IntPtr.Zero, ref ev);
                        // Xlib buffers requests, so the event is flushed before the connection
                        // closes.
                        XFlush(d);
                        XFree(children);
                        return true;
                     }
                  }
               }
               // XQueryTree may return a null array when the root has no children, so it is freed
               // only when present.
               if (children != IntPtr.Zero) {
                  XFree(children);
               }
               Thread.Sleep(200);
            }
            return false;
         } finally {
            XCloseDisplay(d);
         }
      }
   }
}
