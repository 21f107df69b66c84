/*
 * Describes one item of a group: its id, owning group id, size, cache code, status, a persistence
 * flag, and the time its status last changed. The id is what ItemsInUse counts and what
 * CacheStrategy compares against cache file names.
 */
using System;

namespace Pritatro.Common.RMServer
{
    class Item
    {
        #region members
        private string id;
        private string groupId;
        private int size;
        private DateTime timeStamp;
        private Status status;
        private string flag;
        /// <summary>
        /// Not set in the constructor, so it starts as false.
        /// </summary>
        private bool needPersistent;
        #endregion
        #region constructor
        public Item()
        {
            id = string.Empty;
            groupId = string.Empty;
            size = 0;
            flag = string.Empty;
            timeStamp = DateTime.Now;
            status = Status.Empty;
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

        public string GroupId
        {
            get
            {
                return groupId;
            }
            set
            {
                groupId = value;
            }
        }

        public int Size
        {
            get
            {
                return size;
            }
            set
            {
                size = value;
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                return timeStamp;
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
                // Only a real change refreshes TimeStamp, so assigning the same status twice keeps
                // the earlier time.
                if (value != status)
                {
                    status = value;
                    timeStamp = DateTime.Now;
                }
            }
        }



        /// <summary>
        /// Backed by the field named flag.
        /// </summary>
        public string CacheCode
        {
            get
            {
                return flag;
            }
            set
            {
                flag = value;
            }
        }
        public bool NeedPersistent
        {
            get
            {
                return needPersistent;
            }
            set
            {
                needPersistent = value;
            }
        }
        #endregion
    }
}
