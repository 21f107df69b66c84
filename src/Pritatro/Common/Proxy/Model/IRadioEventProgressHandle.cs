/*
 * Exposes a settable handler for RadioProgress events.
 */
using System;

namespace Pritatro.Common.Proxy.Model
{
    public interface IRadioEventProgressHandle
    {
        EventHandler<RadioProgress> Progress { get; set; }
    }
}
