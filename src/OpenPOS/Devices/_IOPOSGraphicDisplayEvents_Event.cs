using System.Runtime.InteropServices;

namespace OpenPOS.Devices
{
    /// <summary>
    /// The events of the control. A handler added through this interface reaches the control
    /// through _IOPOSGraphicDisplayEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_IOPOSGraphicDisplayEvents), typeof(_IOPOSGraphicDisplayEvents_EventProvider))]
    public interface _IOPOSGraphicDisplayEvents_Event
    {
        event _IOPOSGraphicDisplayEvents_DirectIOEventEventHandler DirectIOEvent;
        event _IOPOSGraphicDisplayEvents_ErrorEventEventHandler ErrorEvent;
        event _IOPOSGraphicDisplayEvents_OutputCompleteEventEventHandler OutputCompleteEvent;
        event _IOPOSGraphicDisplayEvents_StatusUpdateEventEventHandler StatusUpdateEvent;
    }
}
