/*
 * Carries server push events, pairing an event entry with the job action it holds, and defines the
 * handler signature and arguments for announcing whether the server connection is up.
 */
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;

namespace Pritatro.Common.CommonEntity
{
    /// <summary>
    /// A server push event queued for a host's event loop.
    /// </summary>
    public interface IEventObject
    {
        EventContent jobAction { get; set; }
        EventEntry eventEntry { get; set; }
    }

    public class EventObject : IEventObject
    {
        /// <summary>
        /// Only the entry is set here; jobAction stays null until a caller assigns it.
        /// </summary>
        public EventObject(EventEntry entry)
        {
            eventEntry = entry;
        }

        public EventContent jobAction { get; set; }
        public EventEntry eventEntry { get; set; }
    }

    public delegate void ServerConnectEvent(object sender, ServerConnectEventArgs e);

    public class ServerConnectEventArgs : System.EventArgs
    {
        public ServerConnectEventArgs(bool serverConnected)
        {
            ServerConnected = serverConnected;
        }

        public bool ServerConnected { get; }
    }
}
