using System;
using System.Reflection;
using System.Runtime.InteropServices;
using OpenPOS.Devices;
using OpenPOS.Stubs;

/// <summary>
/// Shows a web page and an image on a graphic display: Example.exe DEVICE URL IMAGE. Here the
/// display is the stand-in of stubs/, registered for DEVICE.
/// </summary>
internal static class Program
{
    private static void Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: Example.exe DEVICE URL IMAGE");
            Environment.Exit(2);
        }
        GraphicDisplayControl.Register(args[0]);
        OPOSGraphicDisplay display = new OPOSGraphicDisplay();
        var properties = (IOPOSGraphicDisplay_1_16)display;
        // Mono does not hand the control's events to their provider, so create it as the runtime does.
        var events = (_IOPOSGraphicDisplayEvents_Event)Activator.CreateInstance(
            typeof(_IOPOSGraphicDisplayEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider,
            BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { display }, null);
        events.OutputCompleteEvent += id => Console.WriteLine($"OutputCompleteEvent: OutputID {id}");
        Console.WriteLine($"Open: {display.Open(args[0])}, {properties.DeviceDescription}");
        Console.WriteLine($"ClaimDevice: {display.ClaimDevice(1000)}");
        properties.DeviceEnabled = true;
        Console.WriteLine($"DeviceEnabled: {properties.ResultCode}");
        Console.WriteLine($"LoadURL: {display.LoadURL(args[1])}, URL {properties.URL}, LoadStatus {properties.LoadStatus}, OutputID {properties.OutputID}");
        Console.WriteLine($"LoadImage: {display.LoadImage(args[2])}, OutputID {properties.OutputID}");
        Console.WriteLine($"Close: {display.Close()}");
    }
}
