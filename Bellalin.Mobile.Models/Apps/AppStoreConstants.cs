/*
 * Maps each platform and app pair to a store link, and each app to an iOS lookup URL, plus a web
 * store URL for one app. Both tables are static fields filled once, when the class is first used.
 */
using System;
using System.Collections.Generic;

namespace Bellalin.Mobile.Models.Apps
{
    public static class AppStoreConstants
    {
        /// <summary>
        /// Tuple keys compare by value, so a lookup built with Tuple.Create(Platform.iOS, app)
        /// finds the entry. Only Android and iOS keys for four apps exist, so the indexer throws
        /// KeyNotFoundException for Windows, Unknown, Personal or SolsaViaDigital, and TryGetValue
        /// avoids that. Android entries use the market scheme and iOS entries use https links.
        /// </summary>
        public static readonly IDictionary<Tuple<Platform, MobileApp>, string> AppStoreUris = new Dictionary<Tuple<Platform, MobileApp>, string>
        {
            { Tuple.Create(Platform.Android, MobileApp.Drive), "market://details?id=com.bellalin.ukgi.avivadrive" },
            { Tuple.Create(Platform.Android, MobileApp.MidLife), "market://details?id=uk.co.bellalin.midlife" },
            { Tuple.Create(Platform.Android, MobileApp.SolsaVia), "market://details?id=co.uk.bellalin.solsaviaapp" },
            { Tuple.Create(Platform.Android, MobileApp.MyWorkplace), "market://details?id=co.uk.bellalin.welretra" },

            { Tuple.Create(Platform.iOS, MobileApp.Drive), "https://itunes.apple.com/gb/app/bellalin-drive/id566542221?mt=8" },
            { Tuple.Create(Platform.iOS, MobileApp.MidLife), "https://itunes.apple.com/gb/app/mid-life-mot/id1533084885?mt=8" },
            { Tuple.Create(Platform.iOS, MobileApp.SolsaVia), "https://itunes.apple.com/gb/app/solsavia/id852352703?mt=8" },
            { Tuple.Create(Platform.iOS, MobileApp.MyWorkplace), "https://apps.apple.com/gb/app/bellalin-myworkplace/id1575691014?mt=8" },
        };

        /// <summary>
        /// Keyed by app alone; MidlifeUkMain shares MidLife's value, so it finds the same entry.
        /// </summary>
        public static readonly IDictionary<MobileApp, string> AppStoreInfoUris = new Dictionary<MobileApp, string>
        {
            { MobileApp.Drive, "https://itunes.apple.com/gb/lookup?bundleId=com.bellalin.avivadrive" },
            { MobileApp.MidLife, "https://itunes.apple.com/gb/lookup?bundleId=co.uk.bellalin.midlife" },
            { MobileApp.SolsaVia, "https://itunes.apple.com/gb/lookup?bundleId=co.uk.bellalin.solsavia" },
            { MobileApp.MyWorkplace, "https://itunes.apple.com/gb/lookup?bundleId=co.uk.bellalin.welretra" },
        };

        /// <summary>
        /// Web form of a store link, beside the market-scheme entry for the same app in
        /// AppStoreUris.
        /// </summary>
        public const string MidLifeAndroidPlayStoreUrl = "https://play.google.com/store/apps/details?id=uk.co.bellalin.midlife";
    }
}
