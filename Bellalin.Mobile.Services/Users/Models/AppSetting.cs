/*
 * A key/value row mapped to a SQLite table keyed by Key. UserService stores the generated device
 * ID in it under DeviceId.
 */
using System.Diagnostics.CodeAnalysis;
using SQLite;

namespace Bellalin.Mobile.Services.Users.Models
{
    [ExcludeFromCodeCoverage]
    public sealed class AppSetting
    {
        public AppSetting(string key, string value)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Used when rows are materialised and by object initialisers.
        /// </summary>
        public AppSetting()
        {

        }

        [PrimaryKey]
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
