/*
 * Declares a cdecl delegate returning bool, given a web view pointer and a message pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace iMESChart
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool ConfirmBoxCallback(IntPtr webView, IntPtr msg);
}
