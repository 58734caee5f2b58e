/*
 * Handler for StatusUpdateEvent, given the status value as Data.
 */
namespace OpenPOS.Devices
{
    public delegate void _IOPOSGraphicDisplayEvents_StatusUpdateEventEventHandler(int Data);
}
