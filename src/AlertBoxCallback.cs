/*
 * Declares a cdecl delegate that native code calls with three pointers: web view, parameter and
 * message.
 */
using System;
using System.Runtime.InteropServices;

namespace iMESChart
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void AlertBoxCallback(IntPtr webView, IntPtr param, IntPtr msg);
}
