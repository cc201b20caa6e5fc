// Stand-in for the xnMD5 class of the Windows COM component, which can't be had off Windows.
// It does the real work: the MD5 of the string's UTF-8 bytes, as 32 lowercase hex digits.
using System;
using System.Security.Cryptography;
using System.Text;

namespace WelraVan.Stubs
{
    public sealed class xnMD5 : WelraVan._xnMD5
    {
        string WelraVan._xnMD5.xnMD5(ref string sValue)
        {
            return Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(sValue)));
        }
    }
}
