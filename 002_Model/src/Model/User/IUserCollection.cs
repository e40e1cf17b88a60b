using System.Collections.Generic;

namespace eBay.SDK.Model.User
{
    /// <summary>
    /// {@inheritdoc Model.IUserCollection}
    /// </summary>
    public interface IUserCollection : System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#item_Int}
        /// </summary>
        IUser this[int index] { get; set; }
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#Add}
        /// </summary>
        int Add(IUser value);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#AddRange_IUserType}
        /// </summary>
        void AddRange(IUser[] items);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#AddRange_IUserCollection}
        /// </summary>
        void AddRange(IUserCollection items);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#Contains}
        /// </summary>
        bool Contains(IUser value);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#CopyTo}
        /// </summary>
        void CopyTo(IUser[] array, int index);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#IndexOf}
        /// </summary>
        int IndexOf(IUser value);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#Insert}
        /// </summary>
        void Insert(int index, IUser value);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#ItemCount}
        /// </summary>
        int ItemCount();
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#ItemAt}
        /// </summary>
        IUser ItemAt(int index);
        /// <summary>
        /// {@inheritdoc Model.IUserCollection#Remove}
        /// </summary>
        void Remove(IUser value);
    }
}
