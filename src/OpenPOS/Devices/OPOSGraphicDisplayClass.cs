using System;
using System.Runtime.InteropServices;

namespace OpenPOS.Devices
{
    /// <summary>
    /// The runtime creates the COM object for this GUID, and every extern member is forwarded to
    /// it, so there are no managed bodies. The events source string is a double-null-terminated
    /// list of interface names.
    /// </summary>
    [ComImport,
    TypeLibType(TypeLibTypeFlags.FCanCreate),
    Guid("CCB90402-B81E-11D2-AB74-0040054C3719"),
    ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces("OpenPOS.Devices._IOPOSGraphicDisplayEvents\0\0")]
    public class OPOSGraphicDisplayClass : IOPOSGraphicDisplay, OPOSGraphicDisplay, _IOPOSGraphicDisplayEvents_Event, IOPOSGraphicDisplay_1_16
    {
        /// <summary>
        /// The hidden SO* members are the entry points the service object calls back into the
        /// control. Application code does not call them. Their DispIds must match the type library,
        /// or late-bound callers reach the wrong member.
        /// </summary>
        [DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SODataDummy([In] int Status);

        /// <summary>
        /// pData and pString pass both ways. Any vendor-defined reply comes back through them, so
        /// callers must read them after the call.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2)]
        public virtual extern void SODirectIO([In] int EventNumber, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        /// <summary>
        /// pErrorResponse is in/out, so whatever value is in it when the call returns is the error
        /// response passed back.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(3)]
        public virtual extern void SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);

        [DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SOOutputComplete([In] int OutputID);

        [DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void SOStatusUpdate([In] int Data);

        [DispId(9), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern int SOProcessID();

        /// <summary>
        /// Each int-returning method returns an OPOS result code instead of throwing. Callers must
        /// check it, and ResultCodeExtended when it applies.
        /// </summary>
        [DispId(31)]
        public virtual extern int CheckHealth([In] int Level);

        /// <summary>
        /// Under OPOS, call this after Open succeeds and before setting DeviceEnabled. Output calls
        /// on an unclaimed device fail with a result code.
        /// </summary>
        [DispId(32)]
        public virtual extern int ClaimDevice([In] int Timeout);

        [DispId(34)]
        public virtual extern int ClearOutput();

        /// <summary>
        /// Close releases the claim as well. After Close, Open must run again before any other
        /// call.
        /// </summary>
        [DispId(35)]
        public virtual extern int Close();

        /// <summary>
        /// Command, pData and pString are vendor-specific. Their meaning depends on the service
        /// object behind the open device name.
        /// </summary>
        [DispId(36)]
        public virtual extern int DirectIO([In] int Command, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        /// <summary>
        /// DeviceName must match a configured device entry. OpenResult then explains a failure.
        /// </summary>
        [DispId(37)]
        public virtual extern int Open([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);

        [DispId(38)]
        public virtual extern int ReleaseDevice();

        [DispId(41)]
        public virtual extern int ResetStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        /// <summary>
        /// The buffer is both input and output. On return it holds the retrieved statistics.
        /// </summary>
        [DispId(42)]
        public virtual extern int RetrieveStatistics([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);

        [DispId(43)]
        public virtual extern int UpdateStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        /// <summary>
        /// pResult is valid only when the returned code shows success.
        /// </summary>
        [DispId(46)]
        public virtual extern int CompareFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName, out int pResult);

        [DispId(47)]
        public virtual extern int UpdateFirmware([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName);

        [DispId(100)]
        public virtual extern int CancelURLLoading();

        [DispId(101)]
        public virtual extern int GoURLBack();

        [DispId(102)]
        public virtual extern int GoURLForward();

        [DispId(103)]
        public virtual extern int LoadImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(104)]
        public virtual extern int LoadURL([In, MarshalAs(UnmanagedType.BStr)] string URL);

        /// <summary>
        /// With Loop true, the video repeats until StopVideo is called.
        /// </summary>
        [DispId(105)]
        public virtual extern int PlayVideo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Loop);

        [DispId(106)]
        public virtual extern int StopVideo();

        [DispId(107)]
        public virtual extern int UpdateURLPage();

        public virtual extern event _IOPOSGraphicDisplayEvents_DirectIOEventEventHandler DirectIOEvent;

        public virtual extern event _IOPOSGraphicDisplayEvents_ErrorEventEventHandler ErrorEvent;

        public virtual extern event _IOPOSGraphicDisplayEvents_OutputCompleteEventEventHandler OutputCompleteEvent;

        public virtual extern event _IOPOSGraphicDisplayEvents_StatusUpdateEventEventHandler StatusUpdateEvent;

        /// <summary>
        /// The members below repeat the public ones through an explicit implementation of
        /// IOPOSGraphicDisplay_1_16. The properties exist only here, so code must cast to that
        /// interface to reach them.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IOPOSGraphicDisplay_1_16.SODataDummy([In] int Status);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IOPOSGraphicDisplay_1_16.SODirectIO([In] int EventNumber, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IOPOSGraphicDisplay_1_16.SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IOPOSGraphicDisplay_1_16.SOOutputComplete([In] int OutputID);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern void IOPOSGraphicDisplay_1_16.SOStatusUpdate([In] int Data);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        extern int IOPOSGraphicDisplay_1_16.SOProcessID();

        /// <summary>
        /// OpenResult is read-only and reports why the last Open failed.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.OpenResult { get; }

        extern int IOPOSGraphicDisplay_1_16.BinaryConversion { get; [param: In] set; }

        extern int IOPOSGraphicDisplay_1_16.CapPowerReporting { get; }

        extern string IOPOSGraphicDisplay_1_16.CheckHealthText { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern bool IOPOSGraphicDisplay_1_16.Claimed { get; }

        /// <summary>
        /// DeviceEnabled is set only after a successful claim. Setting it before that returns a
        /// failure code.
        /// </summary>
        extern bool IOPOSGraphicDisplay_1_16.DeviceEnabled { get; [param: In] set; }

        /// <summary>
        /// While FreezeEvents is true, events are held back instead of being delivered.
        /// </summary>
        extern bool IOPOSGraphicDisplay_1_16.FreezeEvents { get; [param: In] set; }

        extern int IOPOSGraphicDisplay_1_16.OutputID { get; }

        extern int IOPOSGraphicDisplay_1_16.PowerNotify { get; [param: In] set; }

        extern int IOPOSGraphicDisplay_1_16.PowerState { get; }

        extern int IOPOSGraphicDisplay_1_16.ResultCode { get; }

        extern int IOPOSGraphicDisplay_1_16.ResultCodeExtended { get; }

        extern int IOPOSGraphicDisplay_1_16.State { get; }

        extern string IOPOSGraphicDisplay_1_16.ControlObjectDescription { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern int IOPOSGraphicDisplay_1_16.ControlObjectVersion { get; }

        extern string IOPOSGraphicDisplay_1_16.ServiceObjectDescription { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern int IOPOSGraphicDisplay_1_16.ServiceObjectVersion { get; }

        extern string IOPOSGraphicDisplay_1_16.DeviceDescription { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern string IOPOSGraphicDisplay_1_16.DeviceName { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapStatisticsReporting { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapUpdateStatistics { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapCompareFirmwareVersion { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapUpdateFirmware { get; }

        extern int IOPOSGraphicDisplay_1_16.CheckHealth([In] int Level);

        extern int IOPOSGraphicDisplay_1_16.ClaimDevice([In] int Timeout);

        extern int IOPOSGraphicDisplay_1_16.ClearOutput();

        extern int IOPOSGraphicDisplay_1_16.Close();

        extern int IOPOSGraphicDisplay_1_16.DirectIO([In] int Command, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        extern int IOPOSGraphicDisplay_1_16.Open([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);

        extern int IOPOSGraphicDisplay_1_16.ReleaseDevice();

        extern int IOPOSGraphicDisplay_1_16.ResetStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        extern int IOPOSGraphicDisplay_1_16.RetrieveStatistics([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);

        extern int IOPOSGraphicDisplay_1_16.UpdateStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        extern int IOPOSGraphicDisplay_1_16.CompareFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName, out int pResult);

        extern int IOPOSGraphicDisplay_1_16.UpdateFirmware([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName);

        /// <summary>
        /// Brightness and Volume take effect only when CapBrightness and CapVolume are true.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.Brightness { get; [param: In] set; }

        extern string IOPOSGraphicDisplay_1_16.CapAssociatedHardTotalsDevice { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapBrightness { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapImageType { get; }

        extern int IOPOSGraphicDisplay_1_16.CapStorage { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapURLBack { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapURLForward { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapVideoType { get; }

        extern bool IOPOSGraphicDisplay_1_16.CapVolume { get; }

        extern int IOPOSGraphicDisplay_1_16.DisplayMode { get; [param: In] set; }

        /// <summary>
        /// ImageType and VideoType should be chosen from ImageTypeList and VideoTypeList.
        /// </summary>
        extern string IOPOSGraphicDisplay_1_16.ImageType { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        extern string IOPOSGraphicDisplay_1_16.ImageTypeList { [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// LoadStatus reflects the progress of the latest LoadURL or UpdateURLPage.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.LoadStatus { get; }

        extern int IOPOSGraphicDisplay_1_16.Storage { get; [param: In] set; }

        extern string IOPOSGraphicDisplay_1_16.URL { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern string IOPOSGraphicDisplay_1_16.VideoType { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        extern string IOPOSGraphicDisplay_1_16.VideoTypeList { [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern int IOPOSGraphicDisplay_1_16.Volume { get; [param: In] set; }

        extern int IOPOSGraphicDisplay_1_16.CancelURLLoading();

        extern int IOPOSGraphicDisplay_1_16.GoURLBack();

        extern int IOPOSGraphicDisplay_1_16.GoURLForward();

        extern int IOPOSGraphicDisplay_1_16.LoadImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        extern int IOPOSGraphicDisplay_1_16.LoadURL([In, MarshalAs(UnmanagedType.BStr)] string URL);

        extern int IOPOSGraphicDisplay_1_16.PlayVideo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Loop);

        extern int IOPOSGraphicDisplay_1_16.StopVideo();

        extern int IOPOSGraphicDisplay_1_16.UpdateURLPage();
    }
}
