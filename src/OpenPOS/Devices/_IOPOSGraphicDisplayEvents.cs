using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OpenPOS.Devices
{
    /// <summary>
    /// The source interface: the control calls it on each advised sink when its service object
    /// raises an event through the SO* entry point of the same DispId.
    /// </summary>
    [ComImport, Guid("CCB90403-B81E-11D2-AB74-0040054C3719"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IOPOSGraphicDisplayEvents
    {
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        void DirectIOEvent([In] int EventNumber, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        void ErrorEvent([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        void OutputCompleteEvent([In] int OutputID);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void StatusUpdateEvent([In] int Data);
    }
}
