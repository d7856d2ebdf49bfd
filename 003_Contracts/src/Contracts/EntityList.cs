/*
 * A list of IContextual items that refuses null entries. Add and the indexer setter both throw
 * ArgumentNullException, and AddRange passes each element through Add. Both constructors call
 * Initialize to create the backing List, and enumeration returns that list's own enumerator.
 */
using System;
using System.Diagnostics;
using Localization;
using Contracts;

namespace Contracts
{
    [DebuggerDisplay("Count = {Count}")]
    public class EntityList : System.Collections.Generic.IEnumerable<IContextual>
    {
        /// <summary>
        /// This stays null until Initialize runs, so a subclass constructor that skips both base
        /// constructors must call Initialize itself.
        /// </summary>
        protected System.Collections.Generic.List<IContextual> ItemsValue;

        public virtual IContextual this[int index]
        {
            get
            {
                // An index outside 0 to Count-1 throws from the underlying List.
                return ItemsValue[index];
            }

            set
            {
                if (object.ReferenceEquals(null, value))
                {
                    throw new ArgumentNullException(StringTable.GetString72());
                }

                ItemsValue[index] = value;
            }
        }

        public virtual int Count
        {
            get
            {
                return ItemsValue.Count;
            }
        }

        protected void Initialize()
        {
            ItemsValue = new System.Collections.Generic.List<IContextual>();
        }

        public EntityList()
        {
            Initialize();
        }

        public EntityList(System.Collections.Generic.IEnumerable<IContextual> items)
        {
            Initialize();
            // Initialize has to come first, because AddRange writes into ItemsValue.
            AddRange(items);
        }

        public void Add(IContextual item)
        {
            if (object.ReferenceEquals(null, item))
            {
                throw new ArgumentNullException(StringTable.GetString102());
            }

            ItemsValue.Add(item);
        }

        public void AddRange(System.Collections.Generic.IEnumerable<IContextual> items)
        {
            if (object.ReferenceEquals(null, items))
            {
                throw new ArgumentNullException(StringTable.GetString103());
            }

            // Items are added one at a time. A null element throws partway through, and the
            // elements added before it stay in the list.
            foreach (IContextual item in items)
            {
                Add(item);
            }
        }

        /// <summary>
        /// Changing the list while it is being enumerated makes the next MoveNext throw.
        /// </summary>
        public System.Collections.Generic.IEnumerator<IContextual> GetEnumerator()
        {
            return ItemsValue.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ItemsValue.GetEnumerator();
        }
    }
}
