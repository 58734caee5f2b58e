using System.Runtime.InteropServices;

namespace OpenPOS.Devices
{
    /// <summary>
    /// The sink that _IOPOSGraphicDisplayEvents_EventProvider advises: each event the control
    /// raises calls the provider's handlers, and by-ref values they set go back to the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _IOPOSGraphicDisplayEvents_SinkHelper : _IOPOSGraphicDisplayEvents
    {
        private readonly _IOPOSGraphicDisplayEvents_EventProvider provider;

        internal _IOPOSGraphicDisplayEvents_SinkHelper(_IOPOSGraphicDisplayEvents_EventProvider provider)
        {
            this.provider = provider;
        }

        public void DirectIOEvent(int EventNumber, ref int pData, ref string pString)
        {
            provider.DirectIO?.Invoke(EventNumber, ref pData, ref pString);
        }

        public void ErrorEvent(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            provider.Error?.Invoke(ResultCode, ResultCodeExtended, ErrorLocus, ref pErrorResponse);
        }

        public void OutputCompleteEvent(int OutputID)
        {
            provider.OutputComplete?.Invoke(OutputID);
        }

        public void StatusUpdateEvent(int Data)
        {
            provider.StatusUpdate?.Invoke(Data);
        }
    }
}
