/*
 * Declares a hidden dual COM interface whose single method takes a BSTR by reference and returns a
 * BSTR.
 */
namespace WelraVan {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    [Guid("18D51E38-AEBA-409F-85F3-D36E35FFE239")]
    [ComImport()]
    public interface _xnMD5 {
        /// <summary>
        /// Because sValue is in and out, the callee may also change the caller's string.
        /// </summary>
        [DispId(1610809360)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string xnMD5([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string sValue);
    }
}
