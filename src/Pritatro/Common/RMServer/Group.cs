/*
 * A plain record for a group of items: an id, a storage path, a status, the creation time, and a
 * list of Item objects. ItemsInUse walks Items to count references for every item in the group.
 */
using System.Collections.Generic;
using System;

namespace Pritatro.Common.RMServer
{
    class Group
    {
        #region members
        private string id;
        private string storage;
        private DateTime timeStamp;
        private Status status;
        private List<Item> items;
        #endregion
        #region constructor
        public Group()
        {
            id = string.Empty;
            storage = string.Empty; ;
            // TimeStamp has no setter, so it stays at construction time; unlike on Item, a status
            // change does not update it.
            timeStamp = DateTime.Now;
            status = Status.Empty;
            items = new List<Item>();
        }
        #endregion
        #region properties
        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string Storage
        {
            get
            {
                return storage;
            }
            set
            {
                storage = value;
            }
        }

        public Status Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                return timeStamp;
            }
        }

        /// <summary>
        /// Returns the list itself, so callers change membership directly; a change made between
        /// Apply and Release alters which ids Release decrements.
        /// </summary>
        public List<Item> Items
        {
            get
            {
                return items;
            }
        }
        #endregion
    }
}
