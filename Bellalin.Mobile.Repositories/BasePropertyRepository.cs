/*
 * Keeps a subclass's property backing fields in step with a key-value store. A subclass overrides
 * the five Initialize*Properties hooks and loads each field through the matching
 * Initialize*BackingField helper. Initialize runs the hooks in a fixed order: string, bool, float,
 * int, DateTime. Property setters then call UpdateDataStore, which changes the field and writes it
 * under its key only when the value differs.
 */
using System;
using Bellalin.Mobile.Components.Data;
using Bellalin.Mobile.Repositories.Attributes;

namespace Bellalin.Mobile.Repositories
{
    [ExcludeFromIntegrationCoverage]
    public abstract class BasePropertyRepository : IPropertyRepository
    {
        private readonly IKeyValueStore _keyValueStore;

        protected BasePropertyRepository(IKeyValueStore keyValueStore)
        {
            _keyValueStore = keyValueStore;
        }

        protected virtual void InitializeStringProperties()
        {
        }

        protected virtual void InitializeBoolProperties()
        {
        }

        protected virtual void InitializeFloatProperties()
        {
        }

        protected virtual void InitializeIntProperties()
        {
        }

        protected virtual void InitializeDateTimeProperties()
        {
        }

        /// <summary>
        /// Nothing in the constructor calls this, so until it runs the backing fields hold their C#
        /// defaults rather than stored values.
        /// </summary>
        public void Initialize()
        {
            InitializeStringProperties();
            InitializeBoolProperties();
            InitializeFloatProperties();
            InitializeIntProperties();
            InitializeDateTimeProperties();
        }

        /// <summary>
        /// Returns true only when the value changed and the store accepted the write; an equal
        /// value returns false with no write. The field is assigned before the store call, so a
        /// write that returns false still leaves the new value in memory. T must be string, bool,
        /// float, int or DateTime. Any other type, such as double, throws ArgumentException after
        /// the field has already been set.
        /// </summary>
        protected bool UpdateDataStore<T>(ref T storage, T value, string key)
        {
            var didUpdate = false;

            // object.Equals copes with nulls, so setting a null string over a null field is a
            // no-op; value types are boxed and compared by value.
            if (!Equals(storage, value))
            {
                storage = value;

                // The TypeCode picks the store method, and the Convert call turns the generic T
                // into the concrete parameter type that a direct cast from T would not allow.
                switch (Type.GetTypeCode(typeof(T)))
                {
                    case TypeCode.String: didUpdate = _keyValueStore.PutString(key, Convert.ToString(value)); break;
                    case TypeCode.Boolean: didUpdate = _keyValueStore.PutBool(key, Convert.ToBoolean(value)); break;
                    case TypeCode.Single: didUpdate = _keyValueStore.PutFloat(key, Convert.ToSingle(value)); break;
                    case TypeCode.Int32: didUpdate = _keyValueStore.PutInt(key, Convert.ToInt32(value)); break;
                    case TypeCode.DateTime: didUpdate = _keyValueStore.PutDateTime(key, Convert.ToDateTime(value)); break;
                    default: throw new ArgumentException("Unsupported type encountered: " + typeof(T).Name);
                }
            }

            return didUpdate;
        }

        /// <summary>
        /// Each Initialize*BackingField helper overwrites the field with the store's value for the
        /// key and hands the given default to the store's getter; call them from the matching
        /// Initialize*Properties hook.
        /// </summary>
        protected void InitializeStringBackingField(ref string backingField, string key, string defaultValue = null)
        {
            backingField = _keyValueStore.GetString(key, defaultValue);
        }

        protected void InitializeBoolBackingField(ref bool backingField, string key, bool defaultValue = default)
        {
            backingField = _keyValueStore.GetBool(key, defaultValue);
        }

        protected void InitializeFloatBackingField(ref float backingField, string key, float defaultValue = default)
        {
            backingField = _keyValueStore.GetFloat(key, defaultValue);
        }

        protected void InitializeIntBackingField(ref int backingField, string key, int defaultValue = default)
        {
            backingField = _keyValueStore.GetInt(key, defaultValue);
        }

        protected void InitializeDateTimeBackingField(ref DateTime backingField, string key, DateTime defaultValue = default)
        {
            backingField = _keyValueStore.GetDateTime(key, defaultValue);
        }
    }
}
