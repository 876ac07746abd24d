using System;

namespace WirelessTransferWin
{
    /// <summary>
    /// A photo of the album being shown, as the phone lists it.
    /// </summary>
    public class PhotoItem
    {
        public String strID;
        public String strExtension;
    }
}
