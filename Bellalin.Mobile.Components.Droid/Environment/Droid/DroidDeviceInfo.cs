/*
 * Gathers device facts for shared code: manufacturer, model and simulator flag from the DeviceInfo
 * plugin, and battery, OS version, device id and display name from Android APIs. Each property
 * reads its values afresh on every access. The only state is the static fallback id, which all
 * instances share.
 */
using Android.OS;

using Bellalin.Mobile.Application.Support.Extensions;
using Plugin.DeviceInfo;

using Platform = Bellalin.Mobile.Models.Platform;

namespace Bellalin.Mobile.Components.Environment.Droid
{
    public class DroidDeviceInfo : IDeviceInfo
    {
        /// <summary>
        /// Set at most once per process by TrustedDeviceId and kept only in memory, so a new
        /// process generates a new value.
        /// </summary>
        private static string _fallbackDeviceId;

        public string DeviceManufacturer => CrossDevice.Device.Manufacturer;

        public string DeviceModel => CrossDevice.Device.Model;

        public Platform Platform => Platform.Android;
        public bool IsSimulator => CrossDevice.Device.IsSimulator;

        /// <summary>
        /// Registering a null receiver returns the last sticky battery-changed broadcast without
        /// subscribing. The raw level extra is used as the percentage, or -1 when absent; only the
        /// Charging status counts as charging, so a full battery on the charger reports false.
        /// </summary>
        public BatteryStatus BatteryStatus
        {
            get
            {
                var context = global::Android.App.Application.Context;
                using (var filter = new global::Android.Content.IntentFilter(global::Android.Content.Intent.ActionBatteryChanged))
                using (var battery = context.RegisterReceiver(null, filter))
                {
                    int percentage = battery.GetIntExtra("level", -1);
                    var chargingStatus = battery.GetIntExtra("status", (int)global::Android.OS.BatteryStatus.Unknown);

                    var isCharging = chargingStatus == (int)global::Android.OS.BatteryStatus.Charging;

                    return new BatteryStatus
                    {
                        IsCharging = isCharging,
                        PercentageChargeRemaining = percentage
                    };
                }
            }
        }
        /// <summary>
        /// Always Phone, whatever the actual device form.
        /// </summary>
        public DeviceIdiom DeviceIdiom => DeviceIdiom.Phone;

        public string OsVersion => Build.VERSION.Release;
        /// <summary>
        /// Both parts come from ParseVersion on the Release string, for example "8.1.0" gives 8 and
        /// 1.
        /// </summary>
        public int OsMajorVersion => ParseVersion(OsVersion).Major;
        public int OsMinorVersion => ParseVersion(OsVersion).Minor;
        public string TrustedDeviceId
        {
            get
            {
                var context = global::Android.App.Application.Context;
                var deviceId = global::Android.Provider.Settings.Secure.GetString(context.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);

                // The id is kept only when it parses as a non-zero hexadecimal ulong:
                // "a1b2c3d4e5f60718" is returned as is, while empty text, non-hex text, more than
                // 16 hex digits or zero fall through. CompareExchange stores a new GUID only if
                // none is stored yet, so concurrent callers all read the same fallback.
                if (deviceId.IsNullOrEmpty() ||
                    !ulong.TryParse(deviceId, global::System.Globalization.NumberStyles.HexNumber, global::System.Globalization.CultureInfo.InvariantCulture, out var id) ||
                    id == 0)
                {
                    // On some devices (earlier versions and emulators) ANDROID_ID is missing or invalid,
                    // so we generate our own one
                    global::System.Threading.Interlocked.CompareExchange(ref _fallbackDeviceId, global::System.Guid.NewGuid().ToString(), null);
                    deviceId = _fallbackDeviceId;
                }

                return deviceId;
            }
        }

        public string DeviceName
        {
            get
            {
                // A null manufacturer becomes an empty prefix, which every model starts with, so
                // only the model is returned.
                var manufacturer = Build.Manufacturer;
                var model = Build.Model;

                // Avoids repeating the maker: manufacturer "Google" with model "Pixel 7" gives
                // "Google Pixel 7", but model "google Pixel 7" matches ignoring case and is
                // returned alone.
                return model.StartsWith(manufacturer ?? string.Empty, global::System.StringComparison.OrdinalIgnoreCase)
                    ? model
                    : $"{manufacturer} {model}";
            }
        }

        /// <summary>
        /// Version.TryParse needs at least two parts, so a bare "14" fails it and becomes 14.0
        /// through int.TryParse; non-numeric text gives 0.0.
        /// </summary>
        private global::System.Version ParseVersion(string version)
        {
            if (!global::System.Version.TryParse(version, out var osVersion))
            {
                int.TryParse(version, out var major);

                osVersion = new global::System.Version(major, 0);
            }

            return osVersion;
        }
    }
}
