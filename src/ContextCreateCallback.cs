/*
 * Declares a cdecl delegate that takes a single pointer and returns nothing to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace iMESChart
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ContextCreateCallback(IntPtr es);
}
