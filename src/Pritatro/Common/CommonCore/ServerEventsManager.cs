using System.Collections.Generic;
using Pritatro.DPCommon.CommonCoreInterface;
using Pritatro.Common.CommonEntity;

namespace Pritatro.Common.CommonCore
{
    // to make it easy for implementation, if possible, just use singleton pattern to do the job
    public sealed class ServerEventsManager
    {
        // I can ensure that before SDK registration, no event arrive, so I don't need to worry about lazy initialization
        static ServerEventsManager _self = new ServerEventsManager();

        // it doesn't matter that some one create reference to this object, but the object can't be destroyed or cleared
        public static ServerEventsManager Instance
        {
            get
            {
                return ServerEventsManager._self;
            }
        }

        // default capacity request is not a matter, it will automatically expand as needed
        private const int DefaultCapacity = 150000;
        // internal queue holding all event objects, wait to be pulled
        private Queue<IEventObject> _evtObjQueue;

        // since this class is not thread-safe, below object simply fix all the problems
        private readonly object syncRoot = new object();

        // private, aims to prevent Instance to be tempored
        private ServerEventsManager()
        {
            _evtObjQueue = new Queue<IEventObject>(ServerEventsManager.DefaultCapacity);
        }

        /// <summary>
        /// pull event, if no one, return null
        /// Won't block if empty
        /// </summary>
        /// <returns></returns>
        public IEventObject PullEvent()
        {
            lock (this.syncRoot)
            {
                if (_evtObjQueue.Count == 0)
                {
                    return null;
                }
                else
                {
                    return _evtObjQueue.Dequeue();
                }
            }
        }

        /// <summary>
        /// 向我的队列中添加一个eventobject对象
        /// Won't block if empty
        /// </summary>
        /// <param name="evtObj"></param>
        public void PushEvent(IEventObject evtObj)
        {
            lock (this.syncRoot)
            {
                _evtObjQueue.Enqueue(evtObj);
            }

            //set event comm event handle
            Globals.eventArrivedDispatcher.Set();
        }
    }
}
