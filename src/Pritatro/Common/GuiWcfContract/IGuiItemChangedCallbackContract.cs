/*
 * Callbacks the service pushes to GUI clients. Both are one-way, so the service waits for no reply
 * and sees no client fault.
 */
using Pritatro.Common.CommonConfigFiles;
using System.ServiceModel;



namespace Pritatro.Common.GuiWcfContract
{
    public interface IGuiItemChangedCallbackContract
    {
        [OperationContract(IsOneWay = true)]
        void GuiItemChangedCallbackMethod(GuiItemChangedEventArgs guiItemChangedEvent);
        [OperationContract(IsOneWay = true)]
        void OfflineItemsChangedCallbackMethod();
    }
}
