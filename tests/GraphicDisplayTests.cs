/*
 * Exercises the graphic display interop types against GraphicDisplayControl. Each test's
 * constructor registers a fresh device name and gets a control from COM, and Dispose closes it and
 * deletes the temporary file. Most tests call Enable first, because every device operation answers
 * 101, 103 or 105 until the device is open, claimed and enabled, in that order. Calls go through
 * both the class and the properties interface, and both paths reach the same object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using OpenPOS.Devices;
using OpenPOS.Stubs;
using Xunit;

namespace OpenPOS.Tests
{
    /// <summary>
    /// Each test drives a control that COM creates for a device of its own, through the interop
    /// types as an application does.
    /// </summary>
    public class GraphicDisplayTests : IDisposable
    {
        /// <summary>
        /// A new name for each test, because the control keeps devices and claims in static tables
        /// shared by every instance.
        /// </summary>
        private readonly string device = "GD-" + Guid.NewGuid();
        /// <summary>
        /// An empty file that serves as the image, video and firmware file; appending .missing
        /// gives a name with no file.
        /// </summary>
        private readonly string file = Path.GetTempFileName();
        private readonly OPOSGraphicDisplayClass display;
        private readonly IOPOSGraphicDisplay_1_16 properties;

        public GraphicDisplayTests()
        {
            GraphicDisplayControl.Register(device);
            // COM creates the object through the factory that Register installed; the cast gives
            // access to the class's methods.
            display = (OPOSGraphicDisplayClass)new OPOSGraphicDisplay();
            // Properties are read through IOPOSGraphicDisplay_1_16, the interface that carries
            // them.
            properties = display;
        }

        public void Dispose()
        {
            // Closing releases any claim, so no claim outlives the test; on a closed control Close
            // just returns 101.
            display.Close();
            File.Delete(file);
        }

        private void Enable()
        {
            Assert.Equal(0, display.Open(device));
            Assert.Equal(0, display.ClaimDevice(1000));
            properties.DeviceEnabled = true;
            Assert.Equal(0, properties.ResultCode);
        }

        [Fact]
        public void CreatesTheControlThroughCom()
        {
            OPOSGraphicDisplay created = new OPOSGraphicDisplay();
            Assert.True(Marshal.IsComObject(created));
            Assert.Equal(1, ((IOPOSGraphicDisplay_1_16)created).State);
            Assert.Equal(1016000, properties.ControlObjectVersion);
        }

        [Fact]
        public void OpensAndClosesByName()
        {
            // An unknown name gives 109 with OpenResult 302, and the control stays closed.
            Assert.Equal(109, display.Open("no such device"));
            Assert.Equal(302, properties.OpenResult);
            Assert.Equal(0, display.Open(device));
            Assert.Equal((2, device, 0), (properties.State, properties.DeviceName, properties.OpenResult));
            Assert.Contains(device, properties.DeviceDescription);
            Assert.Equal(106, display.Open(device));
            Assert.Equal(301, properties.OpenResult);
            Assert.Equal(0, properties.Close());
            Assert.Equal(1, properties.State);
            Assert.Equal(101, display.Close());
        }

        [Fact]
        public void ClaimIsExclusiveBetweenControls()
        {
            OPOSGraphicDisplay other = new OPOSGraphicDisplay();
            Assert.Equal(101, display.ClaimDevice(0));
            display.Open(device);
            other.Open(device);
            Assert.Equal(0, display.ClaimDevice(0));
            Assert.True(properties.Claimed);
            // With display holding the claim and Timeout 0, the other control gets 112.
            Assert.Equal(112, other.ClaimDevice(0));
            Assert.Equal(0, display.ReleaseDevice());
            Assert.Equal(106, display.ReleaseDevice());
            Assert.Equal(0, other.ClaimDevice(0));
            other.Close();
            // other.Close released its claim, so display can claim again.
            Assert.Equal(0, properties.ClaimDevice(0));
        }

        [Fact]
        public void EnablesOnlyAClaimedDevice()
        {
            properties.DeviceEnabled = true;
            Assert.Equal(101, properties.ResultCode);
            display.Open(device);
            properties.DeviceEnabled = true;
            Assert.Equal((103, false), (properties.ResultCode, properties.DeviceEnabled));
            display.ClaimDevice(0);
            properties.PowerNotify = 1;
            properties.DeviceEnabled = true;
            // PowerState reads 2001 only while enabled with PowerNotify 1; ReleaseDevice disables
            // the device, so it falls back to 2000.
            Assert.Equal((0, true, 2001), (properties.ResultCode, properties.DeviceEnabled, properties.PowerState));
            display.ReleaseDevice();
            Assert.Equal((false, 2000), (properties.DeviceEnabled, properties.PowerState));
        }

        [Fact]
        public void ChecksHealthAtEachLevel()
        {
            display.Open(device);
            display.ClaimDevice(0);
            // A device that is claimed but not enabled gives 105.
            Assert.Equal(105, display.CheckHealth(1));
            properties.DeviceEnabled = true;
            Assert.Equal(0, display.CheckHealth(2));
            Assert.Contains("External", properties.CheckHealthText);
            // Levels outside 1 to 3 give 106.
            Assert.Equal(106, properties.CheckHealth(4));
        }

        [Fact]
        public void DirectIOReturnsTheDeviceReply()
        {
            int data = 5;
            string text = "";
            Assert.Equal(101, properties.DirectIO(3, ref data, ref text));
            Enable();
            Assert.Equal(0, display.DirectIO(3, ref data, ref text));
            // The control adds Command to pData, 5 + 3 = 8, and returns the device name.
            Assert.Equal((8, device), (data, text));
        }

        [Fact]
        public void UpdatesResetsAndRetrievesStatistics()
        {
            Enable();
            string all = "";
            Assert.Equal(0, display.UpdateStatistics("Lines=4,Pages=2"));
            Assert.Equal(0, display.ResetStatistics("Lines"));
            Assert.Equal(0, display.RetrieveStatistics(ref all));
            // Lines was reset from 4 to 0, and an empty buffer retrieves every statistic.
            Assert.Equal("Lines=0,Pages=2", all);
            Assert.Equal(0, properties.ResetStatistics(""));
            properties.RetrieveStatistics(ref all);
            Assert.Equal("Lines=0,Pages=0", all);
        }

        [Fact]
        public void ComparesAndUpdatesFirmware()
        {
            Enable();
            File.WriteAllText(file, "2.1");
            Assert.Equal(0, display.CompareFirmwareVersion(file, out int result));
            // The file's 2.1 is newer than the device's 1.0: 2 + Sign(1) = 3.
            Assert.Equal(3, result);
            Assert.Equal(0, properties.UpdateFirmware(file));
            properties.CompareFirmwareVersion(file, out result);
            // After the update the device is at 2.1, so the same file compares equal: 2.
            Assert.Equal(2, result);
            File.WriteAllText(file, "1.5");
            display.CompareFirmwareVersion(file, out result);
            // 1.5 is older than 2.1: 2 + (-1) = 1.
            Assert.Equal(1, result);
            Assert.Equal(109, display.UpdateFirmware(file + ".missing"));
        }

        [Fact]
        public void KeepsDisplaySettings()
        {
            properties.Brightness = 40;
            properties.Volume = 7;
            properties.DisplayMode = 3;
            properties.Storage = 2;
            Assert.Equal((40, 7, 3, 2), (properties.Brightness, properties.Volume, properties.DisplayMode, properties.Storage));
            properties.ImageType = "PNG";
            properties.VideoType = "MP4";
            Assert.Equal(0, properties.ResultCode);
            properties.ImageType = "TIFF";
            // TIFF is not in ImageTypeList, so the call gives 106 and PNG stays.
            Assert.Equal((106, "PNG"), (properties.ResultCode, properties.ImageType));
            Assert.Contains(properties.ImageType, properties.ImageTypeList);
            Assert.Contains(properties.VideoType, properties.VideoTypeList);
        }

        [Fact]
        public void LoadsAnImageFile()
        {
            Enable();
            Assert.Equal(0, display.LoadImage(file));
            // The first completed output of this control gets ID 1.
            Assert.Equal(1, properties.OutputID);
            Assert.Equal(109, properties.LoadImage(file + ".missing"));
        }

        [Fact]
        public void LoadsAndNavigatesWebPages()
        {
            Enable();
            Assert.Equal(106, display.LoadURL("relative/page"));
            // With an empty history, page -1 - 1 = -2 is out of range.
            Assert.Equal(106, display.GoURLBack());
            display.LoadURL("http://pos.test/a");
            Assert.Equal(0, properties.LoadURL("http://pos.test/b"));
            Assert.Equal(0, display.GoURLBack());
            // The history is [a, b]; going back moves from page 1 to page 0, and LoadStatus 2
            // marks it as loaded.
            Assert.Equal(("http://pos.test/a", 2), (properties.URL, properties.LoadStatus));
            Assert.Equal(0, properties.GoURLForward());
            // Page 1 is the last page, so going forward again gives 106.
            Assert.Equal(106, display.GoURLForward());
            Assert.Equal(0, display.CancelURLLoading());
            Assert.Equal(3, properties.LoadStatus);
            Assert.Equal(0, properties.UpdateURLPage());
            // UpdateURLPage reloads page 1 and replaces the LoadStatus 3 that CancelURLLoading
            // set.
            Assert.Equal(("http://pos.test/b", 2), (properties.URL, properties.LoadStatus));
        }

        [Fact]
        public void PlaysAndStopsVideo()
        {
            Enable();
            Assert.Equal(106, display.StopVideo());
            Assert.Equal(109, display.PlayVideo(file + ".missing", false));
            Assert.Equal(0, properties.PlayVideo(file, true));
            Assert.Equal(0, properties.StopVideo());
        }

        [Fact]
        public void ClearOutputStopsVideoAndOutputIDGoesOn()
        {
            Enable();
            display.PlayVideo(file, true);
            Assert.Equal(0, properties.ClearOutput());
            // ClearOutput stopped the video, so there is nothing left to stop.
            Assert.Equal(106, display.StopVideo());
            display.LoadImage(file);
            // PlayVideo took OutputID 1, so this image gets 2.
            Assert.Equal(2, properties.OutputID);
        }

        [Fact]
        public void RaisesEventsThroughTheProvider()
        {
            // The provider type is internal; the ComEventInterface attribute names it, and its
            // constructor takes the control.
            var events = (_IOPOSGraphicDisplayEvents_Event)Activator.CreateInstance(
                typeof(_IOPOSGraphicDisplayEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider,
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { display }, null);
            var seen = new List<string>();
            _IOPOSGraphicDisplayEvents_StatusUpdateEventEventHandler status = data => seen.Add("status " + data);
            // Adding the first handler advises the provider's sink on the control.
            events.StatusUpdateEvent += status;
            events.OutputCompleteEvent += id => seen.Add("output " + id);
            events.ErrorEvent += (int code, int extended, int locus, ref int response) => response = code + extended + locus;
            events.DirectIOEvent += (int number, ref int data, ref string text) => text = "reply " + (data += number);
            Enable();
            display.LoadImage(file);
            int value = 1;
            string reply = "";
            display.SODirectIO(2, ref value, ref reply);
            // The handler turned data 1 into 1 + 2 = 3 and wrote the reply through ref.
            Assert.Equal((3, "reply 3"), (value, reply));
            display.SOError(111, 5, 2, ref value);
            // The handler answers 111 + 5 + 2 = 118, and the control keeps 111 and 5 as ResultCode
            // and ResultCodeExtended.
            Assert.Equal((118, 111, 5), (value, properties.ResultCode, properties.ResultCodeExtended));
            properties.FreezeEvents = true;
            display.SOStatusUpdate(7);
            display.SOOutputComplete(9);
            // While events are frozen the control queues both events; only the output from
            // LoadImage got through.
            Assert.Equal(new[] { "output 1" }, seen);
            properties.FreezeEvents = false;
            // Unfreezing delivers the queued events in the order they were raised.
            Assert.Equal(new[] { "output 1", "status 7", "output 9" }, seen);
            events.StatusUpdateEvent -= status;
            display.SOStatusUpdate(8);
            // Other handlers remain, so the sink stays advised, but the removed handler no longer
            // records status 8.
            Assert.Equal(3, seen.Count);
            Assert.Equal(Process.GetCurrentProcess().Id, display.SOProcessID());
        }
    }
}
