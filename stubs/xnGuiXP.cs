// Stand-in for the xnGuiXP class of the Windows COM component, which can't be had off Windows.
// The Windows window system is not rebuilt: it answers from a screen of the size it is given,
// and the calls that act on a window or a device context have none to act on and do nothing.
namespace WelraVan.Stubs
{
    public sealed class xnGuiXP : WelraVan._xnGuiXP
    {
        private readonly int width;
        private readonly int height;

        public xnGuiXP(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public string xnWhoCreatedMe() => "WelraVan.Stubs.xnGuiXP, a stand-in for the Windows component";

        public bool xnXPInterfaceActive() => false;

        public bool xnInitCommonControls() => true;

        public void xnDrawGradient(int hDC, int lLeft, int lTop, int lRight, int lBottom, int lEndColour, int lStartColour, bool bVertical = false)
        {
        }

        public void xnMakeTransparentControl(ref object fControls)
        {
        }

        public void xnPreparaTabs(ref object objForm, int lBckColor = -1, bool bResize = false)
        {
        }

        public void xnPreparaTabsDeprecated(ref object objForm, int lBckColor = -1, bool bResize = false)
        {
        }

        public void xnApplyXpTheme(ref object obj, string sClassTheme, int lPart)
        {
        }

        public int xnGetFontsDPI() => 96;

        public double xnGetAspectRatio() => (double)width / height;

        public int xnGetSystemMetrics(WelraVan.xn_eSystemMetrics iMetric)
        {
            switch (iMetric)
            {
                case WelraVan.xn_eSystemMetrics.SM_CXSCREEN: return width;
                case WelraVan.xn_eSystemMetrics.SM_CYSCREEN: return height;
                default: return 0;
            }
        }

        public void xnGetAbsolutePosition(object objControl, ref double dLeft, ref double dTop)
        {
        }

        public void xnLockWindow(int hwnd)
        {
        }

        public void xnUnlockWindow()
        {
        }
    }
}
