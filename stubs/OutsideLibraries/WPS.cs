// STAND-IN for WPSLib (Wi-Fi Protected Setup through the Wi-Fi driver, which cannot be had here):
// no radio is driven; each call checks its arguments and answers from them.
using System;
using System.Linq;

namespace WPSLib
{
    public class WPS
    {
        /// <summary>True when a PIN session could start: an adapter, an SSID and an 8-digit PIN whose last digit is its WPS checksum.</summary>
        public bool StartWPSPin(string adapterGuid, string ssid, string pin, string settings)
        {
            return HasAdapterAndSsid(adapterGuid, ssid) && IsValidPin(pin);
        }

        /// <summary>True when a push-button session could start: an adapter and an SSID.</summary>
        public bool StartWPSPushButton(string adapterGuid, string ssid, string settings)
        {
            return HasAdapterAndSsid(adapterGuid, ssid);
        }

        static bool HasAdapterAndSsid(string adapterGuid, string ssid)
        {
            Guid guid;
            return Guid.TryParse(adapterGuid, out guid) && !string.IsNullOrEmpty(ssid);
        }

        static bool IsValidPin(string pin)
        {
            if (pin == null || pin.Length != 8 || !pin.All(char.IsDigit))
                return false;
            int sum = 0;
            for (int i = 0; i < 7; i++)
                sum += (pin[i] - '0') * (i % 2 == 0 ? 3 : 1);
            return (10 - sum % 10) % 10 == pin[7] - '0';
        }
    }
}
