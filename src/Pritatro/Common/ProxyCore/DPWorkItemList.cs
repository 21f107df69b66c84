using System.Collections.Generic;
using Pritatro.Common.CommonEntity;
using Pritatro.Common.Proxy.Model;
using System.Timers;

namespace Pritatro.Common.ProxyCore
{
    /// <summary>
    /// This class is for maintaining the collection of the DPWorkItem objects.
    /// This class is used to notify the ProxyProcessor class for any changes in the collection.
    /// If a ready object is added or removed from the collection then ProxyProcessor thread will be notified.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class DPWorkItemList<T> : List<T>
    {
        public DPWorkItemList() : base() { }
        /// <summary>
        /// Add, Remove and RemoveAt hide the List&lt;T&gt; members rather than override them. The
        /// event is set only when they are called through a DPWorkItemList reference.
        /// </summary>
        public void Add(T workObj)
        {
            ProxyWorkObject proxyWorkObj = workObj as ProxyWorkObject;
            base.Add(workObj);

            if (proxyWorkObj.ReadyToWork)
            {
                // The event is set after the list has changed, so the woken worker already sees
                // the new item.
                Globals.executeResourceEvent.Set();
            }
        }

        public void Remove(T workObj)
        {
            ProxyWorkObject proxyWorkObj = workObj as ProxyWorkObject;
            base.Remove(workObj);

            if (proxyWorkObj.ReadyToWork)
            {
                Globals.executeResourceEvent.Set();
            }
        }

        public void RemoveAt(int index)
        {
            // The item is read before removal, because afterwards the index refers to a different
            // element.
            ProxyWorkObject proxyWorkObj = this[index] as ProxyWorkObject;
            base.RemoveAt(index);

            if (proxyWorkObj.ReadyToWork)
            {
                Globals.executeResourceEvent.Set();
            }
        }
    }
}
