using System;
using System.Collections.Generic;

namespace Brimeto.ContractsProxy.Bridge
{
    /// <summary>
    /// Two-way table between public values and their driver counterparts. A derived table lists
    /// its pairs in Fill and is reached through its Map singleton, filled on first use.
    /// </summary>
    public abstract class MappingTable<TSelf, TKey, TValue> where TSelf : MappingTable<TSelf, TKey, TValue>, new()
    {
        private static readonly Lazy<TSelf> _map = new Lazy<TSelf>(Create);

        private readonly Dictionary<TKey, TValue> _keyToValue = new Dictionary<TKey, TValue>();
        private readonly Dictionary<TValue, TKey> _valueToKey = new Dictionary<TValue, TKey>();

        /// <summary>
        /// The one filled instance of the derived table.
        /// </summary>
        public static TSelf Map
        {
            get { return _map.Value; }
        }

        /// <summary>
        /// Adds the table's pairs through Add.
        /// </summary>
        protected abstract void Fill();

        /// <summary>
        /// Adds a pair; each key and each value may appear once.
        /// </summary>
        protected void Add(TKey key, TValue value)
        {
            _keyToValue.Add(key, value);
            _valueToKey.Add(value, key);
        }

        /// <summary>
        /// Returns the value paired with the key; throws ArgumentOutOfRangeException if there is
        /// none.
        /// </summary>
        public TValue MapKeyToValue(TKey key)
        {
            TValue value;
            if (!_keyToValue.TryGetValue(key, out value))
            {
                throw new ArgumentOutOfRangeException(nameof(key), key, "No value is mapped to this key in " + typeof(TSelf).Name + ".");
            }

            return value;
        }

        /// <summary>
        /// Returns the key paired with the value; throws ArgumentOutOfRangeException if there is
        /// none.
        /// </summary>
        public TKey MapValueToKey(TValue value)
        {
            TKey key;
            if (!_valueToKey.TryGetValue(value, out key))
            {
                throw new ArgumentOutOfRangeException(nameof(value), value, "No key is mapped to this value in " + typeof(TSelf).Name + ".");
            }

            return key;
        }

        /// <summary>
        /// Tells whether the key has a value.
        /// </summary>
        public bool HasValueForKey(TKey key)
        {
            return _keyToValue.ContainsKey(key);
        }

        /// <summary>
        /// Tells whether the value has a key.
        /// </summary>
        public bool HasKeyForValue(TValue value)
        {
            return _valueToKey.ContainsKey(value);
        }

        private static TSelf Create()
        {
            TSelf map = new TSelf();
            map.Fill();
            return map;
        }
    }
}
