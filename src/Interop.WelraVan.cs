using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WelraVan
{
    /// <summary>
    /// The numeric values are what the COM library receives, so they must not be renumbered.
    /// Several names share a value (HELP_CONTENTS and HELP_INDEX are both 3, HELP_SETCONTENTS and
    /// HELP_SETINDEX are both 5). Because of that, ToString may return either name, and a switch
    /// cannot list both names as separate cases.
    /// </summary>
    [GuidAttribute("94C5AA1E-4F7B-4858-AEA6-F26B15EB0015")]
    public enum EShowHelpCommands
    {
        HELP_COMMAND = 258,
        HELP_CONTENTS = 3,
        HELP_CONTEXT = 1,
        HELP_CONTEXTPOPUP = 8,
        HELP_FORCEFILE = 9,
        HELP_HELPONHELP = 4,
        HELP_INDEX = 3,
        HELP_KEY = 257,
        HELP_MULTIKEY = 513,
        HELP_PARTIALKEY = 261,
        HELP_QUIT = 2,
        HELP_SETCONTENTS = 5,
        HELP_SETINDEX = 5,
        HELP_SETWINPOS = 515,
        HELP_FINDER = 11
    }

    /// <summary>
    /// SW_MAXIMIZE and SW_SHOWMAXIMIZED share the value 3, so parsing or printing this enum cannot
    /// tell them apart. The values are passed to the library as they are, so do not reorder or
    /// renumber them.
    /// </summary>
    [GuidAttribute("581506A4-EE75-4E36-A489-37A53EBEFD0B")]
    public enum EShowHelpWindowPos
    {
        SW_HIDE = 0,
        SW_MAXIMIZE = 3,
        SW_MINIMIZE = 6,
        SW_SHOW = 5,
        SW_SHOWMAXIMIZED = 3,
        SW_SHOWMINIMIZED = 2,
        SW_SHOWMINNOACTIVE = 7,
        SW_SHOWNA = 8,
        SW_SHOWNOACTIVATE = 4,
        SW_SHOWNORMAL = 1
    }

    /// <summary>
    /// The numbers are sent to the COM library as they are. Keep each value fixed even if names are
    /// added or reordered.
    /// </summary>
    [GuidAttribute("7A9FB5D1-340C-42D2-B5DC-1A6216098B7F")]
    public enum EncDecFormat
    {
        edfBase64 = 0,
        edfHex = 1,
        edfHexAscii = 2,
        edfHexAddr = 3,
        edfHexAsciiAddr = 4,
        edfHexRaw = 5
    }

    /// <summary>
    /// Like the other option sets, the values cross into COM as raw integers and must stay 0, 1 and
    /// 2.
    /// </summary>
    [GuidAttribute("FDD9B4EE-192F-4F7D-AE60-9F78D86C3C3C")]
    public enum EncodeFolding
    {
        efCrLf = 0,
        efLf = 1,
        efNoFolding = 2
    }

    /// <summary>
    /// The Win32 GetSystemMetrics indices under their Win32 names. The value is what the component
    /// passes to GetSystemMetrics, so none may be renumbered.
    /// </summary>
    public enum xn_eSystemMetrics
    {
        SM_CXSCREEN = 0,
        SM_CYSCREEN = 1,
        SM_CXVSCROLL = 2,
        SM_CYHSCROLL = 3,
        SM_CYCAPTION = 4,
        SM_CXBORDER = 5,
        SM_CYBORDER = 6,
        SM_CXDLGFRAME = 7,
        SM_CYDLGFRAME = 8,
        SM_CYVTHUMB = 9,
        SM_CXHTHUMB = 10,
        SM_CXICON = 11,
        SM_CYICON = 12,
        SM_CXCURSOR = 13,
        SM_CYCURSOR = 14,
        SM_CYMENU = 15,
        SM_CXFULLSCREEN = 16,
        SM_CYFULLSCREEN = 17,
        SM_CYKANJIWINDOW = 18,
        SM_MOUSEPRESENT = 19,
        SM_CYVSCROLL = 20,
        SM_CXHSCROLL = 21,
        SM_DEBUG = 22,
        SM_SWAPBUTTON = 23,
        SM_CXMIN = 28,
        SM_CYMIN = 29,
        SM_CXSIZE = 30,
        SM_CYSIZE = 31,
        SM_CXFRAME = 32,
        SM_CYFRAME = 33,
        SM_CXMINTRACK = 34,
        SM_CYMINTRACK = 35,
        SM_CXDOUBLECLK = 36,
        SM_CYDOUBLECLK = 37,
        SM_CXICONSPACING = 38,
        SM_CYICONSPACING = 39,
        SM_MENUDROPALIGNMENT = 40,
        SM_PENWINDOWS = 41,
        SM_DBCSENABLED = 42,
        SM_CMOUSEBUTTONS = 43,
        SM_SECURE = 44,
        SM_CXEDGE = 45,
        SM_CYEDGE = 46,
        SM_CXMINSPACING = 47,
        SM_CYMINSPACING = 48,
        SM_CXSMICON = 49,
        SM_CYSMICON = 50,
        SM_CYSMCAPTION = 51,
        SM_CXSMSIZE = 52,
        SM_CYSMSIZE = 53,
        SM_CXMENUSIZE = 54,
        SM_CYMENUSIZE = 55,
        SM_ARRANGE = 56,
        SM_CXMINIMIZED = 57,
        SM_CYMINIMIZED = 58,
        SM_CXMAXTRACK = 59,
        SM_CYMAXTRACK = 60,
        SM_CXMAXIMIZED = 61,
        SM_CYMAXIMIZED = 62,
        SM_NETWORK = 63,
        SM_CLEANBOOT = 67,
        SM_CXDRAG = 68,
        SM_CYDRAG = 69,
        SM_SHOWSOUNDS = 70,
        SM_CXMENUCHECK = 71,
        SM_CYMENUCHECK = 72,
        SM_SLOWMACHINE = 73,
        SM_MIDEASTENABLED = 74,
        SM_MOUSEWHEELPRESENT = 75,
        SM_XVIRTUALSCREEN = 76,
        SM_YVIRTUALSCREEN = 77,
        SM_CXVIRTUALSCREEN = 78,
        SM_CYVIRTUALSCREEN = 79,
        SM_CMONITORS = 80,
        SM_SAMEDISPLAYFORMAT = 81,
        SM_IMMENABLED = 82,
        SM_CXFOCUSBORDER = 83,
        SM_CYFOCUSBORDER = 84,
        SM_TABLETPC = 86,
        SM_MEDIACENTER = 87,
        SM_STARTER = 88,
        SM_SERVERR2 = 89,
        SM_REMOTESESSION = 4096,
        SM_SHUTTINGDOWN = 8192,
        SM_REMOTECONTROL = 8193
    }

    /// <summary>
    /// This is the event (source) interface the library calls back through IDispatch. The DispIds
    /// identify each event, so changing them makes the library's calls land on the wrong method or
    /// none at all.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("52997C63-6A05-4BD4-BB7E-86E68EAB7DC0")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface __xnDialogs
    {
        /// <summary>
        /// Both ref parameters are in/out, so a handler can change wParam and lParam and the
        /// library sees the changed values after the call.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WMCommand([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);

        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void InitDialog([In] int hDlg);

        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FileChange([In] int hDlg);

        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FolderChange([In] int hDlg);

        /// <summary>
        /// The handler receives bCancel by reference. Whatever it leaves there is written back to
        /// the library when the call returns.
        /// </summary>
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DialogOK([In, Out] ref bool bCancel);

        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TypeChange([In] int hDlg);

        [DispId(7)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DialogClose();
    }

    [ComVisible(false)]
    public delegate void __xnDialogs_WMCommandEventHandler([In] int hDlg, [In, Out] ref int wParam, [In, Out] ref int lParam);

    [ComVisible(false)]
    public delegate void __xnDialogs_InitDialogEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_FileChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_FolderChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_DialogOKEventHandler([In, Out] ref bool bCancel);

    [ComVisible(false)]
    public delegate void __xnDialogs_TypeChangeEventHandler([In] int hDlg);

    [ComVisible(false)]
    public delegate void __xnDialogs_DialogCloseEventHandler();

    /// <summary>
    /// The .NET view of __xnDialogs: one event per source method. The runtime finds the provider
    /// that joins these events to the component's connection point through ComEventInterface.
    /// </summary>
    [ComEventInterface(typeof(WelraVan.__xnDialogs), typeof(WelraVan.__xnDialogs_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __xnDialogs_Event
    {
        event WelraVan.__xnDialogs_WMCommandEventHandler WMCommand;

        event WelraVan.__xnDialogs_InitDialogEventHandler InitDialog;

        event WelraVan.__xnDialogs_FileChangeEventHandler FileChange;

        event WelraVan.__xnDialogs_FolderChangeEventHandler FolderChange;

        event WelraVan.__xnDialogs_DialogOKEventHandler DialogOK;

        event WelraVan.__xnDialogs_TypeChangeEventHandler TypeChange;

        event WelraVan.__xnDialogs_DialogCloseEventHandler DialogClose;
    }

    /// <summary>
    /// One instance is created for every subscribed handler. Exactly one of its delegate fields is
    /// set, and every other event arriving on it finds a null delegate and is ignored.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnDialogs_SinkHelper : WelraVan.__xnDialogs
    {
        public WelraVan.__xnDialogs_WMCommandEventHandler m_WMCommandDelegate = null;

        public WelraVan.__xnDialogs_InitDialogEventHandler m_InitDialogDelegate = null;

        public WelraVan.__xnDialogs_FileChangeEventHandler m_FileChangeDelegate = null;

        public WelraVan.__xnDialogs_FolderChangeEventHandler m_FolderChangeDelegate = null;

        public WelraVan.__xnDialogs_DialogOKEventHandler m_DialogOKDelegate = null;

        public WelraVan.__xnDialogs_TypeChangeEventHandler m_TypeChangeDelegate = null;

        public WelraVan.__xnDialogs_DialogCloseEventHandler m_DialogCloseDelegate = null;

        /// <summary>
        /// This holds the cookie returned by Advise for this helper alone. Unadvise needs it to
        /// detach this one sink without touching the others.
        /// </summary>
        public int m_dwCookie = 0;

        internal __xnDialogs_SinkHelper()
        {
        }

        /// <summary>
        /// The arguments pass straight through by reference, so changes made by the handler reach
        /// the COM caller.
        /// </summary>
        public void WMCommand(int hDlg, ref int wParam, ref int lParam)
        {
            if (m_WMCommandDelegate != null)
                m_WMCommandDelegate(hDlg, ref wParam, ref lParam);
        }

        public void InitDialog(int hDlg)
        {
            if (m_InitDialogDelegate != null)
                m_InitDialogDelegate(hDlg);
        }

        public void FileChange(int hDlg)
        {
            if (m_FileChangeDelegate != null)
                m_FileChangeDelegate(hDlg);
        }

        public void FolderChange(int hDlg)
        {
            if (m_FolderChangeDelegate != null)
                m_FolderChangeDelegate(hDlg);
        }

        /// <summary>
        /// A handler that sets the flag changes the value the library gets back through the ref
        /// parameter.
        /// </summary>
        public void DialogOK(ref bool bCancel)
        {
            if (m_DialogOKDelegate != null)
                m_DialogOKDelegate(ref bCancel);
        }

        public void TypeChange(int hDlg)
        {
            if (m_TypeChangeDelegate != null)
                m_TypeChangeDelegate(hDlg);
        }

        public void DialogClose()
        {
            if (m_DialogCloseDelegate != null)
                m_DialogCloseDelegate();
        }
    }
    internal sealed partial class __xnDialogs_EventProvider : WelraVan.__xnDialogs_Event, IDisposable
    {
        /// <summary>
        /// The source object is cast in the constructor. No connection is made until the first
        /// handler is added.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// The list holds one sink helper for each handler currently advised. It is null both
        /// before the first add and after the last handler is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// This is called lazily under the lock by the first add after construction or after a full
        /// teardown. FindConnectionPoint fails with an exception if the source does not expose the
        /// requested interface, and no list is created in that case.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;

            // Do not edit these bytes; they form the interface id passed to FindConnectionPoint.
            Guid riid = new Guid(new byte[] {99, 124, 153, 82, 5,
                106, 212, 75, 187, 126, 134, 230, 142, 171, 125,
                192});

            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each added handler gets its own sink and its own Advise call. Adding the same handler
        /// twice makes two connections, and the handler runs twice per event.
        /// </summary>
        public void add_WMCommand(WelraVan.__xnDialogs_WMCommandEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            lock (this)
            {
                // The connection point is reacquired here after the last remove has released it.
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnDialogs_SinkHelper();
                // The delegate is stored only after Advise. An event that arrives in between finds
                // it null and is skipped instead of failing.
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_WMCommandDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// Only the first helper whose delegate equals h is detached. A handler added twice needs
        /// two removes. Removing a handler that was never added does nothing, as does calling this
        /// before any add.
        /// </summary>
        public void remove_WMCommand(WelraVan.__xnDialogs_WMCommandEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnDialogs_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_WMCommandDelegate != null) &&
                        (sh.m_WMCommandDelegate.Equals(h)))
                    {
                        // The helper leaves the list before Unadvise, so the list never holds a
                        // sink that has already been unadvised.
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        // The count was taken before RemoveAt, so 1 means this was the last
                        // handler of any event type. The shared connection point is then released
                        // and the state reset, so the next add runs Init again.
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_InitDialog(WelraVan.__xnDialogs_InitDialogEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnDialogs_SinkHelper();
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_InitDialogDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        public void remove_InitDialog(WelraVan.__xnDialogs_InitDialogEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnDialogs_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_InitDialogDelegate != null) &&
                        (sh.m_InitDialogDelegate.Equals(h)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This works the same way as add_WMCommand: one sink and one cookie for each handler, and
        /// lazy Init on the first add.
        /// </summary>
        public void add_FileChange(WelraVan.__xnDialogs_FileChangeEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnDialogs_SinkHelper();
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_FileChangeDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// This works the same way as remove_WMCommand. Only the first match is removed, and the
        /// connection is torn down when the last sink of any type goes.
        /// </summary>
        public void remove_FileChange(WelraVan.__xnDialogs_FileChangeEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnDialogs_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_FileChangeDelegate != null) &&
                        (sh.m_FileChangeDelegate.Equals(h)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_FolderChange(WelraVan.__xnDialogs_FolderChangeEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnDialogs_SinkHelper();
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_FolderChangeDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        public void remove_FolderChange(WelraVan.__xnDialogs_FolderChangeEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnDialogs_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_FolderChangeDelegate != null) &&
                        (sh.m_FolderChangeDelegate.Equals(h)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handlers added here can veto OK through the ref flag. If several are added, each gets
        /// its own sink, and the library decides how their results combine.
        /// </summary>
        public void add_DialogOK(WelraVan.__xnDialogs_DialogOKEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnDialogs_SinkHelper();
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_DialogOKDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        public void remove_DialogOK(WelraVan.__xnDialogs_DialogOKEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnDialogs_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_DialogOKDelegate != null) &&
                        (sh.m_DialogOKDelegate.Equals(h)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_TypeChange(WelraVan.__xnDialogs_TypeChangeEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnDialogs_SinkHelper();
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_TypeChangeDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        public void remove_TypeChange(WelraVan.__xnDialogs_TypeChangeEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnDialogs_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_TypeChangeDelegate != null) &&
                        (sh.m_TypeChangeDelegate.Equals(h)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public void add_DialogClose(WelraVan.__xnDialogs_DialogCloseEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnDialogs_SinkHelper();
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_DialogCloseDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        public void remove_DialogClose(WelraVan.__xnDialogs_DialogCloseEventHandler h)
        {
            WelraVan.__xnDialogs_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnDialogs_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_DialogCloseDelegate != null) &&
                        (sh.m_DialogCloseDelegate.Equals(h)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The object must implement IConnectionPointContainer, or the cast throws
        /// InvalidCastException here rather than on the first add.
        /// </summary>
        public __xnDialogs_EventProvider(Object obj)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }

        /// <summary>
        /// Finalize is invoked through reflection, which dispatches to an override in another part
        /// of this partial class if one exists. The finalizer is then suppressed so the GC does not
        /// run it a second time.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// This is the timer's event interface. DispId 1 must stay as it is for the library's OnTimer
    /// calls to arrive here.
    /// </summary>
    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("E8C79180-77A5-4ACA-98D6-A1D0A13CBDE4")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible)]
    public interface __xnTimer
    {
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void OnTimer();
    }

    [ComVisible(false)]
    public delegate void __xnTimer_OnTimerEventHandler();

    [ComEventInterface(typeof(WelraVan.__xnTimer), typeof(WelraVan.__xnTimer_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __xnTimer_Event
    {
        event WelraVan.__xnTimer_OnTimerEventHandler OnTimer;
    }

    /// <summary>
    /// As with the dialog helper, one instance exists per handler, holding that handler and its
    /// cookie.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __xnTimer_SinkHelper : WelraVan.__xnTimer
    {
        public WelraVan.__xnTimer_OnTimerEventHandler m_OnTimerDelegate = null;

        public int m_dwCookie = 0;

        internal __xnTimer_SinkHelper()
        {
        }

        public void OnTimer()
        {
            if (m_OnTimerDelegate != null)
                m_OnTimerDelegate();
        }
    }
    internal sealed partial class __xnTimer_EventProvider : WelraVan.__xnTimer_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;

        private ArrayList m_aEventSinkHelpers;

        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// This has the same lazy setup as the dialog provider. The byte array is the interface id
        /// used for the lookup and must not be changed.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;

            Guid riid = new Guid(new byte[] {128, 145, 199, 232, 165,
                119, 202, 74, 152, 214, 161, 208, 161, 60, 189,
                228});

            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every timer handler is advised separately, so each tick calls the COM sink once per
        /// handler.
        /// </summary>
        public void add_OnTimer(WelraVan.__xnTimer_OnTimerEventHandler h)
        {
            WelraVan.__xnTimer_SinkHelper sh;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                sh = new WelraVan.__xnTimer_SinkHelper();
                m_ConnectionPoint.Advise(sh, out sh.m_dwCookie);
                sh.m_OnTimerDelegate = h;
                m_aEventSinkHelpers.Add(sh);
            }
        }

        /// <summary>
        /// This removes the first matching handler only. When it was the last one, the connection
        /// point is released and the next add reconnects.
        /// </summary>
        public void remove_OnTimer(WelraVan.__xnTimer_OnTimerEventHandler h)
        {
            WelraVan.__xnTimer_SinkHelper sh;
            int count;
            int i;
            lock (this)
            {
                if (m_aEventSinkHelpers == null) return;
                count = m_aEventSinkHelpers.Count;
                for (i = 0; i < count; ++i)
                {
                    sh = (WelraVan.__xnTimer_SinkHelper)m_aEventSinkHelpers[i];
                    if ((sh.m_OnTimerDelegate != null) &&
                        (sh.m_OnTimerDelegate.Equals(h)))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                        // The count is the size before removal, so this branch runs only when the
                        // list has just become empty.
                        if (count == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        public __xnTimer_EventProvider(Object obj)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)obj;
        }

        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
    }
}
