/*
 * Declares a cdecl delegate returning bool, given URL, method and data pointers plus a 64-bit data
 * size.
 */
using System;
using System.Runtime.InteropServices;

namespace iMESChart
{
    /// <summary>
    /// The long parameter maps to a 64-bit native integer, so the native signature must match it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate bool BeforeSendCallback(IntPtr url, IntPtr method, IntPtr data, long dataSize);
}
