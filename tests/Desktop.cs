/*
 * Reads window manager state from the X display through Xlib calls, as a taskbar would. Each query
 * goes through With, which opens its own display connection and closes it even when the read
 * throws. Property fetches up to 1024 items of a named 32-bit property and copies them into a
 * managed array before freeing the Xlib buffer. Windows filters the client list by window name,
 * State takes the first WM_STATE item, and NetStates turns _NET_WM_STATE atoms into their names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Crystal_X.Tests
{
    /// <summary>
    /// What the window manager of the test display holds: its managed windows by title and their
    /// properties, read from the X server as a taskbar would.
    /// </summary>
    public static class Desktop
    {
        /// <summary>
        /// This is IconicState from the ICCCM WM_STATE convention.
        /// </summary>
        public const long Iconic = 3;

        /// <summary>The managed top-level windows (_NET_CLIENT_LIST) with this title.</summary>
        public static List<IntPtr> Windows(string title)
        {
            return With(display =>
            {
                var found = new List<IntPtr>();
                foreach (long window in Property(display, XDefaultRootWindow(display), "_NET_CLIENT_LIST"))
                {
                    // Windows without a WM_NAME get a null name; they are skipped and nothing is
                    // freed for them.
                    XFetchName(display, (IntPtr)window, out IntPtr name);
                    if (name == IntPtr.Zero) continue;
                    if (Marshal.PtrToStringAnsi(name) == title) found.Add((IntPtr)window);
                    // Every fetched name is freed, whether or not it matched.
                    XFree(name);
                }
                return found;
            });
        }

        /// <summary>WM_STATE's state of a window (Iconic when minimized).</summary>
        public static long State(IntPtr window) => With(display => Property(display, window, "WM_STATE"))[0];

        /// <summary>The names of the atoms of _NET_WM_STATE of a window.</summary>
        public static List<string> NetStates(IntPtr window)
        {
            return With(display =>
            {
                var names = new List<string>();
                foreach (long atom in Property(display, window, "_NET_WM_STATE"))
                    names.Add(Marshal.PtrToStringAnsi(XGetAtomName(display, (IntPtr)atom)));
                return names;
            });
        }

        /// <summary>
        /// A connection is opened for each call, so no display handle is kept between queries.
        /// </summary>
        static T With<T>(Func<IntPtr, T> read)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try { return read(display); }
            finally { XCloseDisplay(display); }
        }

        static long[] Property(IntPtr display, IntPtr window, string name)
        {
            // Offset 0, length 1024 (counted in 32-bit units), no delete, and type 0
            // (AnyPropertyType) read the whole property whatever its type.
            XGetWindowProperty(display, window, XInternAtom(display, name, false), IntPtr.Zero, (IntPtr)1024, false, IntPtr.Zero,
                out IntPtr type, out int format, out IntPtr count, out IntPtr after, out IntPtr data);
            // Format 32 items are C longs.
            var values = new long[(long)count];
            // Xlib hands back format-32 items as longs, which is why the stride is IntPtr.Size
            // rather than four bytes on 64-bit Linux.
            for (int i = 0; i < values.Length; i++) values[i] = (long)Marshal.ReadIntPtr(data, i * IntPtr.Size);
            // A missing property yields a null buffer and a count of 0, which gives an empty
            // array.
            if (data != IntPtr.Zero) XFree(data);
            return values;
        }

        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] static extern IntPtr XGetAtomName(IntPtr display, IntPtr atom);
        [DllImport("libX11")] static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11")] static extern int XFree(IntPtr data);
        [DllImport("libX11")]
        static extern int XGetWindowProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr offset, IntPtr length, bool delete,
            IntPtr type, out IntPtr actualType, out int format, out IntPtr count, out IntPtr after, out IntPtr data);
    }
}
