using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace calcshohizei.DataAccess {
    public class KeyedCollectionEntity<TKey, TItem> :
        KeyedCollection<TKey, TItem> {
        protected Func<TItem, TKey> KeyGetter { get; set; }

        /// <summary>
        /// Every item maps to default(TKey); with a value-type key, the second item added collides
        /// with the first and is rejected as a duplicate.
        /// </summary>
        public KeyedCollectionEntity() : this(_ => default(TKey)) { }
        public KeyedCollectionEntity(Func<TItem, TKey> keyGetter) {
            KeyGetter = keyGetter;
        }
        /// <summary>
        /// Both comparer constructors leave KeyGetter unset, so a derived class must assign it
        /// before items are added.
        /// </summary>
        public KeyedCollectionEntity(IEqualityComparer<TKey> comparer) : base(comparer) { }
        public KeyedCollectionEntity(IEqualityComparer<TKey> comparer, int dictionaryCreationThreshold) :
            base(comparer, dictionaryCreationThreshold) { }

        /// <summary>
        /// KeyedCollection calls this whenever items are inserted or replaced, to index them by
        /// key.
        /// </summary>
        protected override TKey GetKeyForItem(TItem item) => KeyGetter(item);
    }
}
