/*
 * Wraps the ArrayList kept by CollectionBase as a list typed to ICharacteristicSet: each member
 * forwards straight to InnerList, and reads cast the stored object back to the interface. Because
 * InnerList is used directly, these members do not raise CollectionBase's OnInsert, OnRemove or
 * OnValidate hooks.
 */
using System;
using System.Collections;

namespace eBay.SDK.Model
{
    [Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDispatch)]
    public sealed class CharacteristicSetCollection : CollectionBase, ICharacteristicSetCollection
    {

        public ICharacteristicSet this[int index]
        {
            get { return (ICharacteristicSet)InnerList[index]; }
            set { InnerList[index] = value; }
        }
        /// <summary>
        /// Returns the zero-based position where the item was stored; ArrayList accepts null, so a
        /// null entry is allowed here.
        /// </summary>
        public int Add(ICharacteristicSet value)
        {
            return InnerList.Add(value);
        }
        public void AddRange(ICharacteristicSet[] items)
        {
            InnerList.AddRange(items);
        }
        public void AddRange(ICharacteristicSetCollection items)
        {
            InnerList.AddRange(items);
        }
        /// <summary>
        /// Matching uses the item's Equals; CharacteristicSet does not override it, so for that
        /// type a match means the same object reference.
        /// </summary>
        public bool Contains(ICharacteristicSet value)
        {
            return (InnerList.Contains(value));
        }
        public void CopyTo(ICharacteristicSet[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }
        public int IndexOf(ICharacteristicSet value)
        {
            return InnerList.IndexOf(value);
        }
        public void Insert(int index, ICharacteristicSet value)
        {
            InnerList.Insert(index, value);
        }
        /// <summary>
        /// Gives the same number as Count; ItemAt below likewise mirrors the indexer, for callers
        /// that need method-style access.
        /// </summary>
        public int ItemCount()
        {
            return InnerList.Count;
        }
        public ICharacteristicSet ItemAt(int index)
        {
            return (ICharacteristicSet)InnerList[index];
        }
        /// <summary>
        /// Removes only the first match and does nothing if no match is found.
        /// </summary>
        public void Remove(ICharacteristicSet value)
        {
            InnerList.Remove(value);
        }

        public CharacteristicSetCollection() { }
        public CharacteristicSetCollection(ICharacteristicSet[] value)
        {
            AddRange(value);
        }
        public CharacteristicSetCollection(ICharacteristicSetCollection value)
        {
            AddRange(value);
        }
    }
}
