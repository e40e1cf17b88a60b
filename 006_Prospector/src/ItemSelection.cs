/*
 * Holds a list of item ids along with the key fields inherited from ItemKeySet; the ArrayList is
 * stored by reference, not copied, so later changes by the caller show up here.
 */
using System.Collections;
using System.Xml.Serialization;

namespace ZalvoTra
{
    public class ItemSelection : ItemKeySet
    {
        private ArrayList itemIds = new ArrayList();

        public ItemSelection()
        {
        }

        public ItemSelection(ArrayList itemIds)
            : base(0, null, null, null, null)
        {
            this.itemIds = itemIds;
        }

        public ItemSelection(int bpid, string lid, string nid, string eid, string epw, ArrayList itemIds)
            : base(bpid, lid, nid, eid, epw)
        {
            this.itemIds = itemIds;
        }

        /// <summary>
        /// Tells XmlSerializer that the array's elements are strings.
        /// </summary>
        [XmlArrayItem(typeof(string))]
        public ArrayList ItemIds
        {
            get
            {
                return this.itemIds;
            }
            set
            {
                this.itemIds = value;
            }
        }
    }
}
