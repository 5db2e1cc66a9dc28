/*
 * Holds the calculator's address arithmetic. The page first converts a prefix-length string into a
 * dotted IPv4 mask and parses it. It then passes that mask to two IPAddress extension methods,
 * which combine it byte by byte with the address to get the network and broadcast addresses.
 */
using System;

namespace IPAddressCalculator
{
    public static class IPAddressTest
    {
        #region Methods

        /// <summary>
        /// Gets the network address for the given host address and subnet mask.
        /// </summary>
        /// <param name="address">The host address.</param>
        /// <param name="subnetMask">The subnet mask.</param>
        /// <returns>IPAddress for network.</returns>
        public static System.Net.IPAddress GetNetworkAddress
                (this System.Net.IPAddress address, System.Net.IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            // An IPv4 address has 4 bytes and an IPv6 address 16, so mixed families are rejected
            // instead of indexing past the shorter array.
            if (ipAdressBytes.Length != subnetMaskBytes.Length)
                throw new System.ArgumentException("Lengths of IP address and subnet mask do not match.");

            byte[] networkAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < networkAddress.Length; i++)
            {
                // AND keeps the network bits and clears the host bits: 130 & 192 = 128.
                networkAddress[i] = (byte)(ipAdressBytes[i] & (subnetMaskBytes[i]));
            }
            return new System.Net.IPAddress(networkAddress);
        }

        /// <summary>
        /// Gets the broadcast address for the given host address and subnet mask.
        /// </summary>
        /// <param name="address">The host address.</param>
        /// <param name="subnetMask">The subnet mask.</param>
        /// <returns>IPAddress for Broadcast.</returns>
        public static System.Net.IPAddress GetBroadcastAddress
                (this System.Net.IPAddress address, System.Net.IPAddress subnetMask)
        {
            byte[] ipAdressBytes = address.GetAddressBytes();
            byte[] subnetMaskBytes = subnetMask.GetAddressBytes();

            if (ipAdressBytes.Length != subnetMaskBytes.Length)
                throw new System.ArgumentException("Lengths of IP address and subnet mask do not match.");

            byte[] broadcastAddress = new byte[ipAdressBytes.Length];
            for (int i = 0; i < broadcastAddress.Length; i++)
            {
                // XOR with 255 inverts the mask byte into host bits, and OR sets them: 192 ^ 255 =
                // 63, and 130 | 63 = 191.
                broadcastAddress[i] = (byte)(ipAdressBytes[i] | (subnetMaskBytes[i] ^ 255));
            }
            return new System.Net.IPAddress(broadcastAddress);
        }

        /// <summary>
        /// Null, empty, or a length outside 0..32 yields an empty string, and non-numeric text
        /// makes Convert.ToInt32 throw.
        /// </summary>
        public static string getSubnetAddressFromIPNetMask(string netMask)
        {
            string subnetAddress = string.Empty;
            int nmask = 0;
            Double mask = 0;

            if (!string.IsNullOrEmpty(netMask))
            {
                // nmask counts host bits, and the branches pick which octet holds the mask
                // boundary.
                nmask = (32 - (Convert.ToInt32(netMask)));
                if (nmask >= 0 && nmask <= 8)
                {
                    for (int i = 0; i < nmask; i++)
                    {
                        // The sum is 2^n - 1, and 255 minus it leaves the high bits. Prefix 26
                        // gives 6 host bits, 63, and octet 192.
                        mask = (mask + Math.Pow(2, i));
                    }
                    Double maskOctet = 255 - mask;
                    subnetAddress = "255.255.255." + Convert.ToString(maskOctet);
                }
                else if (nmask > 8 && nmask <= 16)
                {
                    int rangenmask = 16 - nmask;
                    // These two steps reduce to nmask - 8. Prefix 20 gives nmask 12, so 4 bits,
                    // 255 - 15 = 240, and 255.255.240.0.
                    rangenmask = 8 - rangenmask;
                    for (int i = 0; i < rangenmask; i++)
                    {
                        mask = (mask + Math.Pow(2, i));
                    }
                    Double maskOctet = 255 - mask;
                    subnetAddress = "255.255." + Convert.ToString(maskOctet) + ".0";
                }
                else if (nmask > 16 && nmask <= 24)
                {
                    int rangenmask = 24 - nmask;
                    rangenmask = 8 - rangenmask;
                    for (int i = 0; i < rangenmask; i++)
                    {
                        mask = (mask + Math.Pow(2, i));
                    }
                    Double maskOctet = 255 - mask;
                    subnetAddress = "255." + Convert.ToString(maskOctet) + ".0.0";
                }
                else if (nmask > 24 && nmask <= 32)
                {
                    // The same reduction applies to the first octet. Prefix 0 sets all eight bits,
                    // giving 0.0.0.0.
                    int rangenmask = 32 - nmask;
                    rangenmask = 8 - rangenmask;
                    for (int i = 0; i < rangenmask; i++)
                    {
                        mask = (mask + Math.Pow(2, i));
                    }
                    Double maskOctet = 255 - mask;
                    subnetAddress = Convert.ToString(maskOctet) + ".0.0.0";
                }
            }

            return subnetAddress;
        }

        #endregion
    }
}
