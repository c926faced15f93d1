namespace WinFormQueu.Udp
{
    /// <summary>
    /// A printer's answer to the ZY0001FIND probe: ASCII "ZY0001FOUND", 6 bytes MAC, 2 bytes,
    /// then its IPv4 address, mask and gateway, 4 bytes each.
    /// </summary>
    public class UdpPrinter
    {
        private const int IpOffset = 19;

        public string printerIP;

        public UdpPrinter(byte[] reply)
        {
            printerIP = string.Format("{0}.{1}.{2}.{3}",
                reply[IpOffset], reply[IpOffset + 1], reply[IpOffset + 2], reply[IpOffset + 3]);
        }
    }
}
