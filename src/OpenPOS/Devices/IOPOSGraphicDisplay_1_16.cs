/*
 * Declares the COM dual interface through which .NET code drives an OPOS graphic display control
 * object. Every member is InternalCall with no managed body, so the runtime forwards each call to
 * the COM object, either through its vtable or through IDispatch by the DispId given. Vtable slots
 * follow declaration order, so members cannot be reordered, inserted or removed unless the
 * control's type library changes the same way. The hidden SO methods are entry points that a
 * service object uses to hand events back to the control. The remaining members fall into
 * device-wide properties and methods, then the display-specific image, URL, video, brightness and
 * volume members.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace OpenPOS.Devices
{
    /// <summary>
    /// ComImport means the runtime never creates this type itself; casting a COM object to it
    /// queries the object for the interface whose IID equals this Guid. FDual with FDispatchable
    /// allows both vtable calls and late-bound IDispatch calls.
    /// </summary>
    [ComImport, Guid("CCB90401-B81E-11D2-AB74-0040054C3719"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOPOSGraphicDisplay_1_16
    {
        /// <summary>
        /// FHidden hides these SO members from type browsers. They must
        /// stay first so they keep their vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1)]
        void SODataDummy([In] int Status);
        /// <summary>
        /// pData and pString are passed in and out, so values that the application's DirectIO event
        /// handler writes are returned to the calling service object.
        /// </summary>
        [DispId(2), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SODirectIO([In] int EventNumber, [In, Out] ref int pData, [MarshalAs(UnmanagedType.BStr), In, Out] ref string pString);
        /// <summary>
        /// pErrorResponse is in and out: the service object supplies a default response, and
        /// whatever the application's error handler sets is returned to it.
        /// </summary>
        [DispId(3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SOError([In] int ResultCode, [In] int ResultCodeExtended, [In] int ErrorLocus, [In, Out] ref int pErrorResponse);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SOOutputComplete([In] int OutputID);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        void SOStatusUpdate([In] int Data);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(9)]
        int SOProcessID();

        #region Properties

        /// <summary>
        /// Read-only; it is read after Open to learn the outcome of the open attempt, since Open's
        /// own return value is the only other result.
        /// </summary>
        [DispId(0x31)]
        int OpenResult { [DispId(0x31), MethodImpl(MethodImplOptions.InternalCall)] get; } 

        /// <summary>
        /// The getter and setter share one DispId because IDispatch tells them apart by the propget
        /// and propput invoke flags. Any accessor added here must reuse the same id.
        /// </summary>
        [DispId(11)]
        int BinaryConversion { [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(12)]
        int CapPowerReporting { [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// The BSTR returned by the control is converted to a managed string by the marshaller,
        /// which also releases the native copy.
        /// </summary>
        [DispId(13)]
        string CheckHealthText { [DispId(13), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(14)]
        bool Claimed { [DispId(14), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x11)]
        bool DeviceEnabled { [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x12)]
        bool FreezeEvents { [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x13)]
        int OutputID {[DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(20)]
        int PowerNotify { [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x15)]
        int PowerState { [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x16)]
        int ResultCode { [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x17)]
        int ResultCodeExtended { [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x18)]
        int State { [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x19)]
        string ControlObjectDescription { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] get; } 

        [DispId(0x1a)]
        int ControlObjectVersion { [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x1b)]
        string ServiceObjectDescription { [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x1c)]
        int ServiceObjectVersion { [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x1d)]
        string DeviceDescription { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)] get;}

        [DispId(30)]
        string DeviceName {[DispId(30), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; } 
        
        [DispId(0x27)]
        bool CapStatisticsReporting { [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(40)]
        bool CapUpdateStatistics { [DispId(40), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x2c)]
        bool CapCompareFirmwareVersion { [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x2d)]
        bool CapUpdateFirmware { [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)] get; }

        #endregion

        #region Members

        /// <summary>
        /// Like the other methods, it returns an OPOS result code as an int instead of throwing.
        /// The same code is normally also readable from ResultCode, and the health report appears
        /// in CheckHealthText.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        int CheckHealth([In] int Level);
        /// <summary>
        /// Timeout is passed straight to the control unchanged; per OPOS it is a wait in
        /// milliseconds while another application holds the device.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall)]
        int ClaimDevice([In] int Timeout);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        int ClearOutput();
        [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        int Close();
        /// <summary>
        /// The string is marshalled as a by-reference BSTR, so the service object can replace it,
        /// and the caller's variable holds the new string after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x24)]
        int DirectIO([In] int Command, [In, Out] ref int pData, [In, MarshalAs(UnmanagedType.BStr), Out] ref string pString);
        /// <summary>
        /// DeviceName selects the device entry that the control opens; other members depend on a
        /// successful Open first, and Close ends that session.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        int Open([In, MarshalAs(UnmanagedType.BStr)] string DeviceName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        int ReleaseDevice();
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall)]
        int ResetStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);
        /// <summary>
        /// The buffer is used both ways: the caller passes in which statistics to fetch, and the
        /// control writes the retrieved statistics back into the same variable.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        int RetrieveStatistics([MarshalAs(UnmanagedType.BStr), In, Out] ref string pStatisticsBuffer);
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateStatistics([In, MarshalAs(UnmanagedType.BStr)] string StatisticsBuffer);
        /// <summary>
        /// Two results come back: the return value says whether the comparison ran, and pResult
        /// holds the comparison outcome only when it did.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)]
        int CompareFirmwareVersion([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName, out int pResult);
        [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateFirmware([In, MarshalAs(UnmanagedType.BStr)] string FirmwareFileName); 

        #endregion

        #region Properties

        /// <summary>
        /// The display-specific members start here, with DispIds from 0x3c (60) to 0x4d (77) for
        /// properties.
        /// </summary>
        [DispId(0x3c)]
        int Brightness { [DispId(0x3c), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x3c), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x3d)]
        string CapAssociatedHardTotalsDevice { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x3e)]
        bool CapBrightness { [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x3f)]
        bool CapImageType { [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// CapStorage reports which storage choices the device supports; the writable Storage
        /// property below selects among them.
        /// </summary>
        [DispId(0x40)]
        int CapStorage { [DispId(0x40), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x41)]
        bool CapURLBack { [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x42)]
        bool CapURLForward { [DispId(0x42), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x43)]
        bool CapVideoType { [DispId(0x43), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x44)]
        bool CapVolume { [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x45)]
        int DisplayMode { [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// Settable string property; the setter sends the new value as an input-only BSTR, and
        /// ImageTypeList reports the values the device offers.
        /// </summary>
        [DispId(70)]
        string ImageType { [DispId(70), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(70)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(0x47)]
        string ImageTypeList { [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// Read-only; it reflects the state of the current image or URL load, which LoadImage,
        /// LoadURL and CancelURLLoading affect.
        /// </summary>
        [DispId(0x48)]
        int LoadStatus { [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x49)]
        int Storage { [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        [DispId(0x4a)]
        string URL { [DispId(0x4a), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0x4b)]
        string VideoType { [DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4b)] [param: MarshalAs(UnmanagedType.BStr), In] set; }

        [DispId(0x4c)]
        string VideoTypeList { [DispId(0x4c), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
      
        [DispId(0x4d)]
        int Volume { [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        #endregion

        #region Members

        /// <summary>
        /// DispIds here are decimal 100 through hex 0x6b, which is 100 to 107 contiguous, so a new
        /// method would take the next free id after 107.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(100)]
        int CancelURLLoading();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x65)]
        int GoURLBack();
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall)]
        int GoURLForward();
        /// <summary>
        /// FileName is passed as an input BSTR; the image type in effect comes from the ImageType
        /// property set beforehand.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        int LoadImage([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68)]
        int LoadURL([In, MarshalAs(UnmanagedType.BStr)] string URL);
        /// <summary>
        /// In a COM interface signature a bool parameter marshals as VARIANT_BOOL by default, so
        /// Loop arrives at the control as -1 or 0.
        /// </summary>
        [DispId(0x69), MethodImpl(MethodImplOptions.InternalCall)]
        int PlayVideo([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Loop);
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall)]
        int StopVideo();
        /// <summary>
        /// Takes no arguments; it acts on the page at the current URL rather than on a page named
        /// by the caller.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall)]
        int UpdateURLPage();

        #endregion
    }
}
