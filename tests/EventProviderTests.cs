using System;
using System.Reflection;
using System.Runtime.InteropServices;
using WelraVan;
using WelraVan.Stubs;
using Xunit;

public class EventProviderTests
{
    // The provider is reached as the runtime reaches it for a COM source object.
    private static T Events<T>(object source)
    {
        Type provider = typeof(T).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        return (T)Activator.CreateInstance(provider, source);
    }

    [Fact]
    public void DialogEventsReachTheirHandlersAndRefValuesComeBack()
    {
        var source = new xnDialogs();
        var events = Events<__xnDialogs_Event>(source);
        string seen = "";
        events.WMCommand += (int hDlg, ref int wParam, ref int lParam) => { seen += "W" + hDlg + wParam + lParam; wParam = 7; lParam = 8; };
        events.InitDialog += hDlg => seen += "I" + hDlg;
        events.FileChange += hDlg => seen += "F" + hDlg;
        events.FolderChange += hDlg => seen += "D" + hDlg;
        events.DialogOK += (ref bool bCancel) => { seen += "O" + bCancel; bCancel = true; };
        events.TypeChange += hDlg => seen += "T" + hDlg;
        events.DialogClose += () => seen += "C";

        int wParam = 2, lParam = 3;
        bool cancel = false;
        source.WMCommand(1, ref wParam, ref lParam);
        source.InitDialog(4);
        source.FileChange(5);
        source.FolderChange(6);
        source.DialogOK(ref cancel);
        source.TypeChange(9);
        source.DialogClose();

        Assert.Equal("W123I4F5D6OFalseT9C", seen);
        Assert.Equal((7, 8, true), (wParam, lParam, cancel));
    }

    [Fact]
    public void TimerHandlerAddedTwiceRunsTwiceATick()
    {
        var source = new xnTimer();
        var events = Events<__xnTimer_Event>(source);
        int ticks = 0;
        __xnTimer_OnTimerEventHandler handler = () => ticks++;
        events.OnTimer += handler;
        events.OnTimer += handler;

        source.OnTimer();

        Assert.Equal(2, ticks);
    }

    [Fact]
    public void RemoveTakesOffTheFirstMatchOnlyAndLeavesTheOthersAdvised()
    {
        var source = new xnDialogs();
        var events = Events<__xnDialogs_Event>(source);
        int inits = 0, files = 0;
        __xnDialogs_InitDialogEventHandler init = hDlg => inits++;
        events.InitDialog += init;
        events.InitDialog += init;
        events.FileChange += hDlg => files++;

        events.InitDialog -= init;
        events.InitDialog -= hDlg => inits++;
        events.DialogClose -= () => { };
        source.InitDialog(1);
        source.FileChange(1);

        Assert.Equal((1, 1, 2), (inits, files, source.SinkCount));
    }

    [Fact]
    public void RemovingTheLastHandlerUnadvisesItBeforeReleasingTheConnectionPoint()
    {
        var source = new xnTimer();
        var events = Events<__xnTimer_Event>(source);
        __xnTimer_OnTimerEventHandler handler = () => { };
        events.OnTimer += handler;

        // There is no COM here, so the release itself throws: the host's, not the provider's.
        Assert.Throws<PlatformNotSupportedException>(() => events.OnTimer -= handler);
        Assert.Equal(0, source.SinkCount);
    }

    [Fact]
    public void AddingToASourceWithoutTheInterfaceThrowsAndAdvisesNothing()
    {
        var source = new xnDialogs();
        var events = Events<__xnTimer_Event>(source);

        Assert.Throws<COMException>(() => events.OnTimer += () => { });
        events.OnTimer -= () => { };
        Assert.Equal(0, source.SinkCount);
    }

    [Fact]
    public void DisposeUnadvisesEverySink()
    {
        var dialogs = new xnDialogs();
        var timer = new xnTimer();
        var dialogEvents = Events<__xnDialogs_Event>(dialogs);
        var timerEvents = Events<__xnTimer_Event>(timer);
        int calls = 0;
        dialogEvents.InitDialog += hDlg => calls++;
        dialogEvents.DialogClose += () => calls++;
        timerEvents.OnTimer += () => calls++;

        ((IDisposable)dialogEvents).Dispose();
        ((IDisposable)timerEvents).Dispose();
        dialogs.InitDialog(1);
        dialogs.DialogClose();
        timer.OnTimer();

        Assert.Equal((0, 0, 0), (calls, dialogs.SinkCount, timer.SinkCount));
    }
}
