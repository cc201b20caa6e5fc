// Stand-in for the timer object of the Windows COM component, which raises the __xnTimer event;
// the component can't be had off Windows. OnTimer raises the event on every sink.
namespace WelraVan.Stubs
{
    public sealed class xnTimer : EventSource<WelraVan.__xnTimer>
    {
        public void OnTimer()
        {
            foreach (WelraVan.__xnTimer sink in Sinks)
                sink.OnTimer();
        }
    }
}
