/*
 * Keeps objects in an array of weak references, so each one gets an integer slot index without the
 * cache keeping it alive. Add fills the first empty or dead slot, or grows the array, and returns
 * that index. Callers later pass the index to GetObject or RemoveAt, or Remove finds the slot
 * again by reference. Every member locks on the instance, so the array is only read or replaced
 * under that lock.
 */
using System;

namespace System.Data.SqlServerCe
{
    class WeakReferenceCache
    {
        /// <summary>
        /// A slot may be null, either never used or cleared, or hold a reference whose target has
        /// died; Add treats both as free.
        /// </summary>
        protected WeakReference[] items;

        /// <summary>
        /// Returns the array length, which counts empty and dead slots as well, not the number of
        /// live objects.
        /// </summary>
        internal int Count
        {
            get
            {
                lock (this)
                {
                    return items.Length;
                }
            }
        }

        internal WeakReferenceCache()
        {
            items = new WeakReference[20];
        }

        internal int Add(object value)
        {
            lock (this)
            {
                int num = this.items.Length;

                for (int i = 0; i < num; i++)
                {
                    WeakReference newItems = this.items[i];

                    if (newItems == null)
                    {
                        this.items[i] = new WeakReference(value);

                        return i;
                    }
                    
                    // A slot whose reference ADP.IsAlive reports as not alive is reused in place
                    // by retargeting the existing WeakReference.
                    if (!ADP.IsAlive(newItems))
                    {
                        newItems.Target = value;

                        return i;
                    }
                }

                // There is no free slot, so the array grows. With 20 slots all in use, the new
                // array has 35, the value goes in slot 20 and 20 is returned. A length of 5 gives
                // 15 instead.
                int num2 = ((5 != num) ? (num + 15) : 15);

                WeakReference[] obj = new WeakReference[num2];

                for (int j = 0; j < num; j++)
                {
                    obj[j] = this.items[j];
                }

                obj[num] = new WeakReference(value);

                this.items = obj;

                return num;
            }
        }

        internal object GetObject(int indx)
        {
            lock (this)
            {
                try
                {
                    WeakReference weakReference = this.items[indx];

                    if (ADP.IsAlive(weakReference))
                    {
                        return weakReference.Target;
                    }

                    return null;
                }
                catch (InvalidOperationException)
                {
                    return null;
                }
            }
        }

        internal void Remove(object value)
        {
            lock (this)
            {
                int num = this.items.Length;

                for (int i = 0; i < num; i++)
                {
                    WeakReference weakReference = this.items[i];

                    try
                    {
                        if (ADP.IsAlive(weakReference))
                        {
                            // This is reference equality, and only the first matching slot is
                            // cleared.
                            if (value == weakReference.Target)
                            {
                                this.items[i] = null;

                                break;
                            }
                        }
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        internal void RemoveAt(int index)
        {
            lock (this)
            {
                // Nulling the slot lets a later Add hand out this index again.
                this.items[index] = null;
            }
        }
    }
};
