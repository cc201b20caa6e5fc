// Stand-in for the dialog object of the Windows COM component, which raises the __xnDialogs
// events; the component can't be had off Windows. Each method raises its event on every sink.
namespace WelraVan.Stubs
{
    public sealed class xnDialogs : EventSource<WelraVan.__xnDialogs>
    {
        public void WMCommand(int hDlg, ref int wParam, ref int lParam)
        {
            foreach (WelraVan.__xnDialogs sink in Sinks)
                sink.WMCommand(hDlg, ref wParam, ref lParam);
        }

        public void InitDialog(int hDlg)
        {
            foreach (WelraVan.__xnDialogs sink in Sinks)
                sink.InitDialog(hDlg);
        }

        public void FileChange(int hDlg)
        {
            foreach (WelraVan.__xnDialogs sink in Sinks)
                sink.FileChange(hDlg);
        }

        public void FolderChange(int hDlg)
        {
            foreach (WelraVan.__xnDialogs sink in Sinks)
                sink.FolderChange(hDlg);
        }

        public void DialogOK(ref bool bCancel)
        {
            foreach (WelraVan.__xnDialogs sink in Sinks)
                sink.DialogOK(ref bCancel);
        }

        public void TypeChange(int hDlg)
        {
            foreach (WelraVan.__xnDialogs sink in Sinks)
                sink.TypeChange(hDlg);
        }

        public void DialogClose()
        {
            foreach (WelraVan.__xnDialogs sink in Sinks)
                sink.DialogClose();
        }
    }
}
