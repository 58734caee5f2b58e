// Stand-in for the OPOS Graphic Display control, its service object and the device, which are not
// on these machines. Register makes COM (ole32.c) create it for OPOSGraphicDisplayClass; it keeps
// OPOS's rules and result codes for what the interop assembly calls, and shows nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using OpenPOS.Devices;

namespace OpenPOS.Stubs
{
    public class GraphicDisplayControl : IOPOSGraphicDisplay, IOPOSGraphicDisplay_1_16, IConnectionPointContainer, IConnectionPoint
    {
        private const int Success = 0, Closed = 101, NotClaimed = 103, Disabled = 105, Illegal = 106, NoExist = 109, TimedOut = 112;

        /// <summary>The registered device names, each with its firmware version.</summary>
        private static readonly Dictionary<string, Version> devices = new Dictionary<string, Version>();
        /// <summary>Which open control holds each claimed device.</summary>
        private static readonly Dictionary<string, GraphicDisplayControl> claims = new Dictionary<string, GraphicDisplayControl>();

        private readonly Dictionary<int, _IOPOSGraphicDisplayEvents> sinks = new Dictionary<int, _IOPOSGraphicDisplayEvents>();
        private readonly Queue<Action<_IOPOSGraphicDisplayEvents>> held = new Queue<Action<_IOPOSGraphicDisplayEvents>>();
        private readonly Dictionary<string, string> statistics = new Dictionary<string, string>();
        private readonly List<string> history = new List<string>();
        private int page = -1, lastSink, binaryConversion, powerNotify, brightness, displayMode, storage = 1, volume;
        private bool enabled, frozen, playing;
        private string imageType = "BMP", videoType = "AVI";

        /// <summary>Adds the devices and has COM create a new stand-in for each OPOSGraphicDisplayClass.</summary>
        public static void Register(params string[] deviceNames)
        {
            foreach (string name in deviceNames)
            {
                devices[name] = new Version(1, 0);
            }
            Guid clsid = typeof(OPOSGraphicDisplayClass).GUID;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, new Factory(), 1, 1, out _));
        }

        [DllImport("ole32.dll")]
        private static extern int CoRegisterClassObject(ref Guid rclsid, [MarshalAs(UnmanagedType.IUnknown)] object pUnk, int dwClsContext, int flags, out int lpdwRegister);

        [ComImport, Guid("00000001-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IClassFactory
        {
            [PreserveSig]
            int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject);
            [PreserveSig]
            int LockServer(bool fLock);
        }

        private class Factory : IClassFactory
        {
            public int CreateInstance(IntPtr pUnkOuter, ref Guid riid, out IntPtr ppvObject)
            {
                IntPtr unknown = Marshal.GetIUnknownForObject(new GraphicDisplayControl());
                int hr = Marshal.QueryInterface(unknown, ref riid, out ppvObject);
                Marshal.Release(unknown);
                return hr;
            }

            public int LockServer(bool fLock) => throw new NotImplementedException();
        }

        public int OpenResult { get; private set; }
        public int ResultCode { get; private set; }
        public int ResultCodeExtended { get; private set; }
        public int State { get; private set; } = 1;
        public string DeviceName { get; private set; }
        public string DeviceDescription { get; private set; }
        public bool Claimed { get; private set; }
        public string CheckHealthText { get; private set; } = "";
        public int OutputID { get; private set; }
        public string URL { get; private set; } = "";
        public int LoadStatus { get; private set; }
        public int PowerState => enabled && powerNotify == 1 ? 2001 : 2000;
        public string ControlObjectDescription => "OPOS Graphic Display stand-in";
        public int ControlObjectVersion => 1016000;
        public string ServiceObjectDescription => "Graphic display service stand-in";
        public int ServiceObjectVersion => 1016000;
        public string ImageTypeList => "BMP,GIF,JPEG,PNG";
        public string VideoTypeList => "AVI,MP4";
        public int CapPowerReporting => 1;
        public bool CapStatisticsReporting => true;
        public bool CapUpdateStatistics => true;
        public bool CapCompareFirmwareVersion => true;
        public bool CapUpdateFirmware => true;
        public string CapAssociatedHardTotalsDevice => "";
        public bool CapBrightness => true;
        public bool CapImageType => true;
        public int CapStorage => 1;
        public bool CapURLBack => true;
        public bool CapURLForward => true;
        public bool CapVideoType => true;
        public bool CapVolume => true;

        /// <summary>
        /// These setters keep any value and give 0 in this stub, while OPOS checks the allowed
        /// range and gives 106 for a value outside it.
        /// </summary>
        public int BinaryConversion { get => binaryConversion; set => binaryConversion = Set(value); }
        public int PowerNotify { get => powerNotify; set => powerNotify = Set(value); }
        public int Brightness { get => brightness; set => brightness = Set(value); }
        public int DisplayMode { get => displayMode; set => displayMode = Set(value); }
        public int Storage { get => storage; set => storage = Set(value); }
        public int Volume { get => volume; set => volume = Set(value); }
        public string ImageType { get => imageType; set => imageType = Choose(value, ImageTypeList, imageType); }
        public string VideoType { get => videoType; set => videoType = Choose(value, VideoTypeList, videoType); }

        public bool DeviceEnabled
        {
            get => enabled;
            set
            {
                ResultCode = State == 1 ? Closed : !Claimed ? NotClaimed : Success;
                enabled = ResultCode == Success ? value : enabled;
            }
        }

        /// <summary>Turning FreezeEvents off delivers the events held while it was on, in order.</summary>
        public bool FreezeEvents
        {
            get => frozen;
            set
            {
                frozen = Set(value);
                while (!frozen && held.Count > 0)
                {
                    Send(held.Dequeue());
                }
            }
        }

        private T Set<T>(T value)
        {
            ResultCode = Success;
            return value;
        }

        /// <summary>Takes a type only from the list; another leaves the current one and sets 106.</summary>
        private string Choose(string value, string list, string current)
        {
            ResultCode = list.Split(',').Contains(value) ? Success : Illegal;
            return ResultCode == Success ? value : current;
        }

        /// <summary>The code for a call that needs the device open, claimed and enabled.</summary>
        private int Ready() => State == 1 ? Closed : !Claimed ? NotClaimed : !enabled ? Disabled : Success;

        private int Run(Func<int> action)
        {
            int code = Ready();
            return ResultCode = code == Success ? action() : code;
        }

        private void Send(Action<_IOPOSGraphicDisplayEvents> raise)
        {
            foreach (var sink in sinks.Values.ToArray())
            {
                raise(sink);
            }
        }

        private void Deliver(Action<_IOPOSGraphicDisplayEvents> raise)
        {
            if (frozen)
            {
                held.Enqueue(raise);
            }
            else
            {
                Send(raise);
            }
        }

        /// <summary>Completes an output at once: the next OutputID, reported as OutputCompleteEvent.</summary>
        private int Output()
        {
            int id = ++OutputID;
            Deliver(sink => sink.OutputCompleteEvent(id));
            return Success;
        }

        public void SODataDummy(int Status) { }

        public void SODirectIO(int EventNumber, ref int pData, ref string pString)
        {
            foreach (var sink in sinks.Values.ToArray())
            {
                sink.DirectIOEvent(EventNumber, ref pData, ref pString);
            }
        }

        public void SOError(int ResultCode, int ResultCodeExtended, int ErrorLocus, ref int pErrorResponse)
        {
            this.ResultCode = ResultCode;
            this.ResultCodeExtended = ResultCodeExtended;
            foreach (var sink in sinks.Values.ToArray())
            {
                sink.ErrorEvent(ResultCode, ResultCodeExtended, ErrorLocus, ref pErrorResponse);
            }
        }

        public void SOOutputComplete(int OutputID) => Deliver(sink => sink.OutputCompleteEvent(OutputID));

        public void SOStatusUpdate(int Data) => Deliver(sink => sink.StatusUpdateEvent(Data));

        public int SOProcessID() => Process.GetCurrentProcess().Id;

        public int Open(string DeviceName)
        {
            if (State != 1)
            {
                OpenResult = 301;
                return ResultCode = Illegal;
            }
            if (!devices.ContainsKey(DeviceName))
            {
                OpenResult = 302;
                return ResultCode = NoExist;
            }
            OpenResult = 0;
            State = 2;
            this.DeviceName = DeviceName;
            DeviceDescription = "Graphic display stand-in for " + DeviceName;
            return ResultCode = Success;
        }

        public int Close()
        {
            if (State == 1)
            {
                return ResultCode = Closed;
            }
            ReleaseDevice();
            State = 1;
            return ResultCode = Success;
        }

        /// <summary>
        /// Timeout is ignored here: a device held by another control gives 112 at once, while OPOS
        /// waits up to Timeout milliseconds for the holder to release it.
        /// </summary>
        public int ClaimDevice(int Timeout)
        {
            if (State == 1)
            {
                return ResultCode = Closed;
            }
            if (claims.TryGetValue(DeviceName, out var holder) && holder != this)
            {
                return ResultCode = TimedOut;
            }
            claims[DeviceName] = this;
            Claimed = true;
            return ResultCode = Success;
        }

        public int ReleaseDevice()
        {
            if (State == 1 || !Claimed)
            {
                return ResultCode = State == 1 ? Closed : Illegal;
            }
            claims.Remove(DeviceName);
            Claimed = enabled = false;
            return ResultCode = Success;
        }

        public int CheckHealth(int Level) => Run(() =>
        {
            if (Level < 1 || Level > 3)
            {
                return Illegal;
            }
            // Every level succeeds at once in this stub; in OPOS the interactive level involves
            // the operator.
            CheckHealthText = new[] { "Internal", "External", "Interactive" }[Level - 1] + " HCheck: Successful";
            return Success;
        });

        /// <summary>The device answers pData + Command, and its name in pString.</summary>
        public int DirectIO(int Command, ref int pData, ref string pString)
        {
            int code = Ready();
            if (code == Success)
            {
                pData += Command;
                pString = DeviceName;
            }
            return ResultCode = code;
        }

        /// <summary>Sets each "name=value" of the comma-separated buffer.</summary>
        public int UpdateStatistics(string StatisticsBuffer) => Run(() =>
        {
            // Buffers here are comma-separated name=value text, while OPOS exchanges statistics as
            // XML.
            foreach (string[] pair in StatisticsBuffer.Split(',').Select(entry => entry.Split('=')))
            {
                statistics[pair[0]] = pair[1];
            }
            return Success;
        });

        /// <summary>Sets the named statistics to 0, or all of them for an empty buffer.</summary>
        public int ResetStatistics(string StatisticsBuffer) => Run(() =>
        {
            foreach (string name in StatisticsBuffer == "" ? statistics.Keys.ToArray() : StatisticsBuffer.Split(','))
            {
                statistics[name] = "0";
            }
            return Success;
        });

        /// <summary>Fills the buffer with "name=value,…": all statistics, or those it names.</summary>
        public int RetrieveStatistics(ref string pStatisticsBuffer)
        {
            int code = Ready();
            if (code == Success)
            {
                var names = string.IsNullOrEmpty(pStatisticsBuffer) ? statistics.Keys.ToArray() : pStatisticsBuffer.Split(',');
                pStatisticsBuffer = string.Join(",", names.Where(statistics.ContainsKey).Select(name => name + "=" + statistics[name]));
            }
            return ResultCode = code;
        }

        /// <summary>pResult: 1 when the file's version is older than the device's, 2 the same, 3 newer.</summary>
        public int CompareFirmwareVersion(string FirmwareFileName, out int pResult)
        {
            int code = Ready();
            pResult = 0;
            if (code == Success && !File.Exists(FirmwareFileName))
            {
                code = NoExist;
            }
            else if (code == Success)
            {
                pResult = 2 + Math.Sign(FirmwareVersion(FirmwareFileName).CompareTo(devices[DeviceName]));
            }
            return ResultCode = code;
        }

        /// <summary>
        /// This stub finishes at once and raises no event, while OPOS updates firmware
        /// asynchronously and reports progress through StatusUpdateEvent.
        /// </summary>
        public int UpdateFirmware(string FirmwareFileName) => Run(() =>
        {
            if (!File.Exists(FirmwareFileName))
            {
                return NoExist;
            }
            devices[DeviceName] = FirmwareVersion(FirmwareFileName);
            return Success;
        });

        private static Version FirmwareVersion(string file) => new Version(File.ReadAllText(file).Trim());

        public int ClearOutput() => Run(() =>
        {
            playing = false;
            return Success;
        });

        public int LoadImage(string FileName) => Run(() => File.Exists(FileName) ? Output() : NoExist);

        /// <summary>
        /// Loop is ignored and nothing is played; only the playing flag is set, which StopVideo
        /// then checks.
        /// </summary>
        public int PlayVideo(string FileName, bool Loop) => Run(() =>
        {
            if (!File.Exists(FileName))
            {
                return NoExist;
            }
            playing = true;
            return Output();
        });

        public int StopVideo() => Run(() =>
        {
            if (!playing)
            {
                return Illegal;
            }
            playing = false;
            return Success;
        });

        /// <summary>Loads an absolute URL as the newest page of the history, dropping the pages ahead.</summary>
        public int LoadURL(string URL) => Run(() =>
        {
            if (!Uri.TryCreate(URL, UriKind.Absolute, out _))
            {
                return Illegal;
            }
            history.RemoveRange(page + 1, history.Count - page - 1);
            history.Add(URL);
            return Go(page + 1);
        });

        public int GoURLBack() => Run(() => Go(page - 1));

        public int GoURLForward() => Run(() => Go(page + 1));

        public int UpdateURLPage() => Run(() => Go(page));

        public int CancelURLLoading() => Run(() =>
        {
            LoadStatus = 3;
            return Success;
        });

        /// <summary>Shows page <paramref name="to"/> of the history; 106 when there is none.</summary>
        private int Go(int to)
        {
            if (to < 0 || to >= history.Count)
            {
                return Illegal;
            }
            page = to;
            URL = history[to];
            LoadStatus = 2;
            return Output();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            ppCP = riid == typeof(_IOPOSGraphicDisplayEvents).GUID ? this : throw new COMException(null, unchecked((int)0x80040200));
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            sinks[pdwCookie = ++lastSink] = (_IOPOSGraphicDisplayEvents)pUnkSink;
        }

        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        public void GetConnectionInterface(out Guid pIID) => throw new NotImplementedException();

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotImplementedException();

        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
    }
}
