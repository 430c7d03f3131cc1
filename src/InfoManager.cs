using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace AutoMate.Utilities.v11
{
    /// <summary>
    /// Facts about the machine the engine runs on.
    /// </summary>
    public static class InfoManager
    {
        static string _CachedLocalIPAddress;

        /// <summary>
        /// This machine's own IPv4 address, from an interface that is up and not loopback; looked
        /// up on the first call and kept for later calls. string.Empty when the machine has none.
        /// </summary>
        public static string GetCachedLocalIPAddressString()
        {
            if (_CachedLocalIPAddress == null)
                _CachedLocalIPAddress = LookUpLocalIPAddressString();
            return _CachedLocalIPAddress;
        }

        static string LookUpLocalIPAddressString()
        {
            foreach (NetworkInterface NI in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (NI.OperationalStatus != OperationalStatus.Up || NI.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                    continue;
                foreach (UnicastIPAddressInformation UnicastAddress in NI.GetIPProperties().UnicastAddresses)
                {
                    IPAddress Address = UnicastAddress.Address;
                    if (Address.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(Address))
                        return Address.ToString();
                }
            }
            return string.Empty;
        }
    }
}
