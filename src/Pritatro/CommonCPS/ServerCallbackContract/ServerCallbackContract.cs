using System.ServiceModel;
using Pritatro.CommonCPS.Server.EntityModel.CallBacks;

namespace Pritatro.CommonCPS.ServerCallbackContract
{
    /// <summary>
    /// What the management server calls on a client's session (IJobServer's callback).
    /// </summary>
    public interface IServerCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnServerEvent(ClientEventInfo e);

        [OperationContract(IsOneWay = true)]
        void OnRMServerEvent(ServerEventInfo e);
    }
}
