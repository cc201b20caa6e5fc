using System;
using System.Runtime.InteropServices;

namespace WelraVan
{
    /// <summary>
    /// The other part of the dialog provider: the events of __xnDialogs_Event, each handed to its
    /// add_ and remove_ method, and the finalizer that Dispose invokes.
    /// </summary>
    internal sealed partial class __xnDialogs_EventProvider
    {
        event WelraVan.__xnDialogs_WMCommandEventHandler WelraVan.__xnDialogs_Event.WMCommand
        {
            add { add_WMCommand(value); }
            remove { remove_WMCommand(value); }
        }

        event WelraVan.__xnDialogs_InitDialogEventHandler WelraVan.__xnDialogs_Event.InitDialog
        {
            add { add_InitDialog(value); }
            remove { remove_InitDialog(value); }
        }

        event WelraVan.__xnDialogs_FileChangeEventHandler WelraVan.__xnDialogs_Event.FileChange
        {
            add { add_FileChange(value); }
            remove { remove_FileChange(value); }
        }

        event WelraVan.__xnDialogs_FolderChangeEventHandler WelraVan.__xnDialogs_Event.FolderChange
        {
            add { add_FolderChange(value); }
            remove { remove_FolderChange(value); }
        }

        event WelraVan.__xnDialogs_DialogOKEventHandler WelraVan.__xnDialogs_Event.DialogOK
        {
            add { add_DialogOK(value); }
            remove { remove_DialogOK(value); }
        }

        event WelraVan.__xnDialogs_TypeChangeEventHandler WelraVan.__xnDialogs_Event.TypeChange
        {
            add { add_TypeChange(value); }
            remove { remove_TypeChange(value); }
        }

        event WelraVan.__xnDialogs_DialogCloseEventHandler WelraVan.__xnDialogs_Event.DialogClose
        {
            add { add_DialogClose(value); }
            remove { remove_DialogClose(value); }
        }

        /// <summary>
        /// Every sink still advised is unadvised by its cookie and the connection point released,
        /// as the last remove does. This runs on the GC's thread too, where an exception would end
        /// the process, so none escapes.
        /// </summary>
        ~__xnDialogs_EventProvider()
        {
            try
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) return;
                    foreach (WelraVan.__xnDialogs_SinkHelper sh in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// The other part of the timer provider, in the same form as the dialog provider's.
    /// </summary>
    internal sealed partial class __xnTimer_EventProvider
    {
        event WelraVan.__xnTimer_OnTimerEventHandler WelraVan.__xnTimer_Event.OnTimer
        {
            add { add_OnTimer(value); }
            remove { remove_OnTimer(value); }
        }

        ~__xnTimer_EventProvider()
        {
            try
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) return;
                    foreach (WelraVan.__xnTimer_SinkHelper sh in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sh.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
