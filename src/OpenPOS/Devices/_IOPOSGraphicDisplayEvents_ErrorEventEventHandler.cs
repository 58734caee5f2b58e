/*
 * Handler for ErrorEvent; it answers by setting pErrorResponse.
 */
namespace OpenPOS.Devices
{
    public delegate void _IOPOSGraphicDisplayEvents_ErrorEventEventHandler(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse);
}
