// Shows each job of the library once, against the stand-ins in stubs/.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using WelraVan;
using WelraVan.Stubs;

_xnMD5 md5 = new xnMD5();
foreach (string arg in args)
{
    string value = arg;
    Console.WriteLine($"MD5 of \"{arg}\": {md5.xnMD5(ref value)}");
}

_xnGuiXP gui = new xnGuiXP(1920, 1080);
Console.WriteLine($"screen {gui.xnGetSystemMetrics(xn_eSystemMetrics.SM_CXSCREEN)} x {gui.xnGetSystemMetrics(xn_eSystemMetrics.SM_CYSCREEN)}, aspect ratio {gui.xnGetAspectRatio():0.###}");

var dialogs = new xnDialogs();
var dialogEvents = Events<__xnDialogs_Event>(dialogs);
dialogEvents.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
{
    Console.WriteLine($"WMCommand({hDlg}, {wParam}, {lParam}): handler sets wParam to 100");
    wParam = 100;
};
dialogEvents.InitDialog += hDlg => Console.WriteLine($"InitDialog({hDlg})");
dialogEvents.FileChange += hDlg => Console.WriteLine($"FileChange({hDlg})");
dialogEvents.FolderChange += hDlg => Console.WriteLine($"FolderChange({hDlg})");
dialogEvents.DialogOK += (ref bool bCancel) =>
{
    Console.WriteLine($"DialogOK({bCancel}): handler sets bCancel");
    bCancel = true;
};
dialogEvents.TypeChange += hDlg => Console.WriteLine($"TypeChange({hDlg})");
dialogEvents.DialogClose += () => Console.WriteLine("DialogClose()");

int wParam = 1, lParam = 2;
bool cancel = false;
dialogs.InitDialog(42);
dialogs.WMCommand(42, ref wParam, ref lParam);
Console.WriteLine($"  the source got back wParam {wParam}, lParam {lParam}");
dialogs.FileChange(42);
dialogs.FolderChange(42);
dialogs.TypeChange(42);
dialogs.DialogOK(ref cancel);
Console.WriteLine($"  the source got back bCancel {cancel}");
dialogs.DialogClose();

var timer = new xnTimer();
var timerEvents = Events<__xnTimer_Event>(timer);
__xnTimer_OnTimerEventHandler first = () => Console.WriteLine("OnTimer: first handler");
__xnTimer_OnTimerEventHandler second = () => Console.WriteLine("OnTimer: second handler");
timerEvents.OnTimer += first;
timerEvents.OnTimer += second;
Console.WriteLine("tick");
timer.OnTimer();
timerEvents.OnTimer -= first;
Console.WriteLine("tick, the first handler removed");
timer.OnTimer();

((IDisposable)dialogEvents).Dispose();
((IDisposable)timerEvents).Dispose();
Console.WriteLine($"disposed: {dialogs.SinkCount} dialog sinks and {timer.SinkCount} timer sinks left");

// The provider is reached as the runtime reaches it for a COM source object.
static T Events<T>(object source) =>
    (T)Activator.CreateInstance(typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, source);
