/*
 * Exposes a COM graphic display control to .NET code as a creatable class whose members have no
 * managed bodies: every method call, property access and event subscription is forwarded by the
 * runtime to the underlying COM object. Applications call the public methods, each of which
 * returns an int result code, and reach the device properties only through an
 * IOPOSGraphicDisplay_1_16 reference, because those properties are implemented explicitly. The
 * usual OPOS order applies: Open with a device name, ClaimDevice, set DeviceEnabled to true, then
 * show images, URLs or video, and finally ReleaseDevice and Close. Device notifications arrive
 * through the four events, which the runtime connects to the COM event source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace OpenPOS.Devices
{
    /// <summary>
    /// ComImport together with FCanCreate lets "new OPOSGraphicDisplayClass()" create the COM
    /// object registered under the Guid shown, wrapped in a runtime callable wrapper.
    /// ClassInterface None means no class interface is generated, so only the listed interfaces are
    /// visible. The ComSourceInterfaces string is a null-separated list of event interface names
    /// that ends in a double null, and here it names a single interface.
    /// </summary>
    [ComImport,
    TypeLibType(TypeLibTypeFlags.FCanCreate),
    Guid("CCB90402-B81E-11D2-AB74-0040054C3719"),
    ClassInterface(ClassInterfaceType.None),
    ComSourceInterfaces("OpenPOS.Devices._IOPOSGraphicDisplayEvents\0\0")]
    public class OPOSGraphicDisplayClass : IOPOSGraphicDisplay, OPOSGraphicDisplay, _IOPOSGraphicDisplayEvents_Event, IOPOSGraphicDisplay_1_16
    {
        /// <summary>
        /// The FHidden SO members are callbacks that a service object calls on the control object,
        /// so they are hidden from type-library browsers and are not meant for application code.
        /// Their DispIds (1 to 5 and 9) must stay as they are, because late-bound callers dispatch
        /// by these numbers.
        /// </summary>
        [DispId(1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SODataDummy([In] int Status);

        /// <summary>
        /// pData and pString are in/out, so values changed while the DirectIOEvent is handled are
        /// written back to the caller through them.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SODirectIO([In] int EventNumber, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        /// <summary>
        /// pErrorResponse is in/out, so the response chosen while the resulting ErrorEvent is
        /// handled travels back to the caller.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);

        [DispId(4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SOOutputComplete([In] int OutputID);

        [DispId(5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SOStatusUpdate([In] int Data);

        [DispId(9), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SOProcessID();

        /// <summary>
        /// Each public method returns the control's result code, and the same value, together with
        /// a detail code, can be read afterward through ResultCode and ResultCodeExtended on the
        /// interface. Level selects the kind of health check, and the report text is read from
        /// CheckHealthText.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CheckHealth([In] int Level);

        /// <summary>
        /// Timeout is passed unchanged to the COM object. Under OPOS, a claim is needed before the
        /// device can be enabled, and ReleaseDevice gives it up.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ClaimDevice([In] int Timeout);

        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ClearOutput();

        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Close();

        /// <summary>
        /// Both by-ref arguments are marshalled in and back out, so the caller's pData and pString
        /// may hold new values after the call. pString crosses as a BSTR, so the string seen
        /// afterward is a new managed string built from the returned BSTR.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int DirectIO([In] int Command, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        /// <summary>
        /// DeviceName is marshalled as a BSTR. OpenResult on the interface reports the outcome of
        /// the open attempt.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Open([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);

        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ReleaseDevice();

        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ResetStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        /// <summary>
        /// The statistics buffer goes in and comes back replaced, so the caller reads the retrieved
        /// statistics from the same variable it passed.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int RetrieveStatistics([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);

        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UpdateStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        /// <summary>
        /// pResult is out-only, so nothing is passed in through it. The returned int is the result
        /// code, while pResult carries the outcome of the comparison.
        /// </summary>
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CompareFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName, out int pResult);

        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UpdateFirmware([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName);

        [DispId(100)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CancelURLLoading();

        [DispId(101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GoURLBack();

        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GoURLForward();

        /// <summary>
        /// The file name crosses to the COM object as a BSTR. ImageType and ImageTypeList on the
        /// interface describe which image formats apply.
        /// </summary>
        [DispId(103)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LoadImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        /// <summary>
        /// The URL string crosses as a BSTR. Navigation state can then be read through URL,
        /// LoadStatus, CapURLBack and CapURLForward.
        /// </summary>
        [DispId(104)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int LoadURL([In, MarshalAs(UnmanagedType.BStr)] string URL);

        /// <summary>
        /// Loop is a plain bool, and under default COM interop marshalling it crosses as a
        /// VARIANT_BOOL. StopVideo ends playback started here.
        /// </summary>
        [DispId(105)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PlayVideo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Loop);

        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int StopVideo();

        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int UpdateURLPage();

        /// <summary>
        /// The events are declared extern. Adding or removing a handler is forwarded by the runtime
        /// to the connection point of the event source interface named on the class, so handlers
        /// run when the COM object raises its events.
        /// </summary>
        public virtual extern event _IOPOSGraphicDisplayEvents_DirectIOEventEventHandler DirectIOEvent;

        public virtual extern event _IOPOSGraphicDisplayEvents_ErrorEventEventHandler ErrorEvent;

        public virtual extern event _IOPOSGraphicDisplayEvents_OutputCompleteEventEventHandler OutputCompleteEvent;

        public virtual extern event _IOPOSGraphicDisplayEvents_StatusUpdateEventEventHandler StatusUpdateEvent;

        /// <summary>
        /// These explicit implementations repeat the public members for the
        /// IOPOSGraphicDisplay_1_16 interface. They carry no DispId of their own, so dispatch
        /// through this interface uses the numbers defined on the interface.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOPOSGraphicDisplay_1_16.SODataDummy([In] int Status);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOPOSGraphicDisplay_1_16.SODirectIO([In] int EventNumber, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOPOSGraphicDisplay_1_16.SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOPOSGraphicDisplay_1_16.SOOutputComplete([In] int OutputID);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IOPOSGraphicDisplay_1_16.SOStatusUpdate([In] int Data);

        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.SOProcessID();

        /// <summary>
        /// From here on, the properties exist only as explicit implementations, so code must cast
        /// the instance to IOPOSGraphicDisplay_1_16 to read or set them. OpenResult is read-only.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.OpenResult { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Setters marked [param: In] pass the new value one way to the COM object. Whether the
        /// value was accepted shows in ResultCode after the assignment.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.BinaryConversion { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern int IOPOSGraphicDisplay_1_16.CapPowerReporting { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern string IOPOSGraphicDisplay_1_16.CheckHealthText { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern bool IOPOSGraphicDisplay_1_16.Claimed { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DeviceEnabled is meant to be set to true only after ClaimDevice succeeds, as Claimed
        /// reports.
        /// </summary>
        extern bool IOPOSGraphicDisplay_1_16.DeviceEnabled { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Setting FreezeEvents to true holds events back, and setting it to false lets held events
        /// be delivered.
        /// </summary>
        extern bool IOPOSGraphicDisplay_1_16.FreezeEvents { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern int IOPOSGraphicDisplay_1_16.OutputID { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern int IOPOSGraphicDisplay_1_16.PowerNotify { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern int IOPOSGraphicDisplay_1_16.PowerState { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// ResultCode and ResultCodeExtended hold the outcome of the most recent method call or
        /// property set, which matches the int returned by the public methods.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.ResultCode { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern int IOPOSGraphicDisplay_1_16.ResultCodeExtended { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern int IOPOSGraphicDisplay_1_16.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern string IOPOSGraphicDisplay_1_16.ControlObjectDescription { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern int IOPOSGraphicDisplay_1_16.ControlObjectVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern string IOPOSGraphicDisplay_1_16.ServiceObjectDescription { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern int IOPOSGraphicDisplay_1_16.ServiceObjectVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern string IOPOSGraphicDisplay_1_16.DeviceDescription { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern string IOPOSGraphicDisplay_1_16.DeviceName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapStatisticsReporting { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapUpdateStatistics { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapCompareFirmwareVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapUpdateFirmware { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// These copies of the public device-control methods let code that holds only an
        /// IOPOSGraphicDisplay_1_16 reference call them with the same marshalling and return
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.CheckHealth([In] int Level);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.ClaimDevice([In] int Timeout);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.ClearOutput();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.Close();

        /// <summary>
        /// The same by-ref in/out marshalling as the public DirectIO applies, so pData and pString
        /// may change across the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.DirectIO([In] int Command, [In, Out] ref int pData, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pString);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.Open([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.ReleaseDevice();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.ResetStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.RetrieveStatistics([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pStatisticsBuffer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.UpdateStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.CompareFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName, out int pResult);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.UpdateFirmware([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName);

        /// <summary>
        /// Brightness and Volume can be set, and CapBrightness and CapVolume report whether the
        /// device supports them, so check those before setting.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.Brightness { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern string IOPOSGraphicDisplay_1_16.CapAssociatedHardTotalsDevice { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapBrightness { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapImageType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern int IOPOSGraphicDisplay_1_16.CapStorage { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapURLBack { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapURLForward { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapVideoType { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern bool IOPOSGraphicDisplay_1_16.CapVolume { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// DisplayMode, ImageType, VideoType and Storage can be set. ImageTypeList and
        /// VideoTypeList are read-only strings that the device reports for the matching type
        /// properties.
        /// </summary>
        extern int IOPOSGraphicDisplay_1_16.DisplayMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern string IOPOSGraphicDisplay_1_16.ImageType { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        extern string IOPOSGraphicDisplay_1_16.ImageTypeList { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern int IOPOSGraphicDisplay_1_16.LoadStatus { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        extern int IOPOSGraphicDisplay_1_16.Storage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        extern string IOPOSGraphicDisplay_1_16.URL { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern string IOPOSGraphicDisplay_1_16.VideoType { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        extern string IOPOSGraphicDisplay_1_16.VideoTypeList { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        extern int IOPOSGraphicDisplay_1_16.Volume { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// The URL and media methods are repeated here for callers that hold only the interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.CancelURLLoading();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.GoURLBack();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.GoURLForward();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.LoadImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.LoadURL([In, MarshalAs(UnmanagedType.BStr)] string URL);

        /// <summary>
        /// Loop is marshalled the same way as in the public PlayVideo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.PlayVideo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Loop);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.StopVideo();

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IOPOSGraphicDisplay_1_16.UpdateURLPage();
    }
}
