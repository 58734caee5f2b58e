/*
 * Handler for DirectIOEvent; changes to pData and pString reach the caller.
 */
namespace OpenPOS.Devices
{
    public delegate void _IOPOSGraphicDisplayEvents_DirectIOEventEventHandler(int EventNumber, ref int pData, ref string pString);
}
