using System.Runtime.InteropServices;

namespace OpenPOS.Devices
{
    /// <summary>
    /// The coclass interface: <c>new OPOSGraphicDisplay()</c> creates an OPOSGraphicDisplayClass.
    /// </summary>
    [ComImport, Guid("CCB90404-B81E-11D2-AB74-0040054C3719"), CoClass(typeof(OPOSGraphicDisplayClass))]
    public interface OPOSGraphicDisplay : IOPOSGraphicDisplay, _IOPOSGraphicDisplayEvents_Event
    {
    }
}
