/*
 * Declares a hidden dual COM interface that managed code uses to call a native GUI helper object.
 * Because of ComImport there is no managed body: each call is marshalled by the runtime to the COM
 * object, either through the vtable or through IDispatch with the listed dispatch id. Form and
 * control objects cross as IDispatch references, and strings cross as BSTRs.
 */
namespace WelraVan {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FDual lets callers bind through the vtable or through IDispatch. For a ComImport interface,
    /// the declaration order of the methods sets their vtable slots, so members must not be
    /// reordered or inserted.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    [Guid("B30A39B2-6AE1-4EBF-99FC-7C262EF9053B")]
    [ComImport()]
    public interface _xnGuiXP {
        /// <summary>
        /// The dispatch ids run consecutively from 1610809344 and must match the type library's ids
        /// for late-bound calls.
        /// </summary>
        [DispId(1610809344)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string xnWhoCreatedMe();
        
        [DispId(1610809345)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool xnXPInterfaceActive();
        
        [DispId(1610809346)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool xnInitCommonControls();
        
        /// <summary>
        /// Handles and colours are passed as 32-bit ints. The C# compiler fills in the default
        /// false for bVertical at each call site.
        /// </summary>
        [DispId(1610809347)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnDrawGradient([In()] int hDC, [In()] int lLeft, [In()] int lTop, [In()] int lRight, [In()] int lBottom, [In()] int lEndColour, [In()] int lStartColour, [In()] bool bVertical = false);
        
        /// <summary>
        /// Marshalled in and out as IDispatch by reference, so the callee may hand back a different
        /// object in fControls.
        /// </summary>
        [DispId(1610809348)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnMakeTransparentControl([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object fControls);

        /// <summary>
        /// The defaults -1 and false are supplied by the caller's compiler.
        /// </summary>
        [DispId(1610809349)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnPreparaTabs([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objForm, [In()] int lBckColor = -1, [In()] bool bResize = false);

        [DispId(1610809350)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnPreparaTabsDeprecated([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object objForm, [In()] int lBckColor = -1, [In()] bool bResize = false);

        [DispId(1610809351)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnApplyXpTheme([In()] [Out()] [MarshalAs(UnmanagedType.IDispatch)] ref object obj, [In()] [MarshalAs(UnmanagedType.BStr)] string sClassTheme, [In()] int lPart);

        [DispId(1610809352)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int xnGetFontsDPI();

        [DispId(1610809353)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double xnGetAspectRatio();

        /// <summary>
        /// The enum crosses as its underlying integer value.
        /// </summary>
        [DispId(1610809354)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int xnGetSystemMetrics([In()] xn_eSystemMetrics iMetric);

        /// <summary>
        /// The position is written back into dLeft and dTop, which also carry their incoming values
        /// to the callee.
        /// </summary>
        [DispId(1610809355)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnGetAbsolutePosition([In()] [MarshalAs(UnmanagedType.IDispatch)] object objControl, [In()] [Out()] ref double dLeft, [In()] [Out()] ref double dTop);

        [DispId(1610809356)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnLockWindow([In()] int hwnd);

        [DispId(1610809357)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void xnUnlockWindow();
    }
}
