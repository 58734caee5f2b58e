/*
 * Declares the graphic display control's dual COM interface, so managed code can call the
 * control's methods through the vtable or by DispId through IDispatch. The Guid in ComImport
 * identifies the interface to COM. Each DispId must match the control's, because late-bound
 * callers find methods by those numbers. InternalCall on every method means the members have no
 * managed body, and the runtime forwards each call to the COM object behind the reference. Every
 * ordinary method returns an int result code, 0 on success. Details such as OpenResult or
 * ResultCodeExtended are read afterwards from IOPOSGraphicDisplay_1_16.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OpenPOS.Devices
{
    /// <summary>
    /// The control's default interface: the methods that OPOSGraphicDisplayClass declares public,
    /// in the same order and with the same DispIds. The properties are only on
    /// IOPOSGraphicDisplay_1_16.
    /// </summary>
    [ComImport, Guid("CCB90404-B81E-11D2-AB74-0040054C3719"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOPOSGraphicDisplay
    {
        /// <summary>
        /// Hidden methods with DispIds 1 to 5 and 9. SODirectIO, SOError, SOOutputComplete and
        /// SOStatusUpdate take the same parameters as the event delegates with matching names.
        /// </summary>
        [DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SODataDummy([In] int Status);
        /// <summary>
        /// [In, Out] ref makes changes on the callee's side come back to the caller, so pData and
        /// pString can carry a reply.
        /// </summary>
        [DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SODirectIO([In] int EventNumber, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);
        [DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);
        [DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SOOutputComplete([In] int OutputID);
        [DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SOStatusUpdate([In] int Data);
        [DispId(9), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SOProcessID();
        [DispId(31), MethodImpl(MethodImplOptions.InternalCall)]
        int CheckHealth([In] int Level);
        [DispId(32), MethodImpl(MethodImplOptions.InternalCall)]
        int ClaimDevice([In] int Timeout);
        [DispId(34), MethodImpl(MethodImplOptions.InternalCall)]
        int ClearOutput();
        [DispId(35), MethodImpl(MethodImplOptions.InternalCall)]
        int Close();
        [DispId(36), MethodImpl(MethodImplOptions.InternalCall)]
        int DirectIO([In] int Command, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);
        [DispId(37), MethodImpl(MethodImplOptions.InternalCall)]
        int Open([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);
        [DispId(38), MethodImpl(MethodImplOptions.InternalCall)]
        int ReleaseDevice();
        [DispId(41), MethodImpl(MethodImplOptions.InternalCall)]
        int ResetStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);
        /// <summary>
        /// The buffer goes in naming what to retrieve and comes back filled, so it is passed by
        /// ref.
        /// </summary>
        [DispId(42), MethodImpl(MethodImplOptions.InternalCall)]
        int RetrieveStatistics([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);
        [DispId(43), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);
        /// <summary>
        /// The comparison outcome comes back through out pResult, which leaves the return value
        /// free for the result code.
        /// </summary>
        [DispId(46), MethodImpl(MethodImplOptions.InternalCall)]
        int CompareFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName, out int pResult);
        [DispId(47), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateFirmware([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName);
        /// <summary>
        /// DispIds from 100 up are the graphic display methods; the ones below are the methods
        /// common to devices.
        /// </summary>
        [DispId(100), MethodImpl(MethodImplOptions.InternalCall)]
        int CancelURLLoading();
        [DispId(101), MethodImpl(MethodImplOptions.InternalCall)]
        int GoURLBack();
        [DispId(102), MethodImpl(MethodImplOptions.InternalCall)]
        int GoURLForward();
        [DispId(103), MethodImpl(MethodImplOptions.InternalCall)]
        int LoadImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(104), MethodImpl(MethodImplOptions.InternalCall)]
        int LoadURL([In, MarshalAs(UnmanagedType.BStr)] string URL);
        [DispId(105), MethodImpl(MethodImplOptions.InternalCall)]
        int PlayVideo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Loop);
        [DispId(106), MethodImpl(MethodImplOptions.InternalCall)]
        int StopVideo();
        [DispId(107), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateURLPage();
    }
}
