/*
 * Handler for OutputCompleteEvent, given the ID of the finished output.
 */
namespace OpenPOS.Devices
{
    public delegate void _IOPOSGraphicDisplayEvents_OutputCompleteEventEventHandler(int OutputID);
}
