/*
 * Tracks process-wide reference counts of item ids held by running groups, shared through one
 * instance created in the static constructor. Apply adds one reference per item of a group and
 * Release removes one, dropping an id when its count reaches zero. Exist lets CacheStrategy skip
 * files that are still referenced. Every method holds the same lock.
 */
using System.Collections.Generic;

namespace Pritatro.Common.RMServer
{
    class ItemsInUse
    {
        #region instance

        private static ItemsInUse instance;

        public static ItemsInUse Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
        #region members
        private Dictionary<string, ItemInUse> referenceItems = new Dictionary<string, ItemInUse>();
        private object sync = new object();
        #endregion
        #region constructor

        private ItemsInUse()
        {
        }

        static ItemsInUse()
        {
            instance = new ItemsInUse();
        }
        #endregion
        /// <summary>
        /// An id listed twice in one group gets two references. For example, if groups A and B both
        /// hold X, applying both gives X a count of 2; releasing A leaves 1, and releasing B
        /// removes X.
        /// </summary>
        public void Apply(Group workGroup)
        {
            lock (sync)
            {
                foreach (var item in workGroup.Items)
                {
                    if(referenceItems.ContainsKey(item.Id))
                    {
                        referenceItems[item.Id].Ref();
                    }
                    else
                    {
                        referenceItems.Add(item.Id, new ItemInUse(item.Id));
                    }
                }
            }
        }

        public void Release(Group workGroup)
        {
            lock (sync)
            {
                foreach (var item in workGroup.Items)
                {
                    // Ids that are not present are ignored, so releasing a group that was never
                    // applied changes nothing.
                    if (referenceItems.ContainsKey(item.Id))
                    {
                        var itemInUse = referenceItems[item.Id];

                        itemInUse.Unref();
                        if (itemInUse.CanDelete)
                        {
                            referenceItems.Remove(itemInUse.Id);
                        }
                    }
                }
            }
        }

        public bool Exist( string id)
        {
            lock(sync)
            {
                return referenceItems.ContainsKey(id);
            }
        }
    }
}
