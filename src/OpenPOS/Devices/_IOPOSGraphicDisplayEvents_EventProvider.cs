/*
 * Keeps each event's handlers in a multicast delegate field and ties the COM connection to them:
 * every add or remove runs under a lock on the provider and ends in Connect. Connect advises one
 * sink on the control's connection point when the first handler arrives. When the last handler is
 * removed, it unadvises through Dispose, so the control calls back only while a handler is set.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace OpenPOS.Devices
{
    /// <summary>
    /// The runtime creates it for the control when a handler is added to an event of
    /// OPOSGraphicDisplayClass. It holds the handlers, and keeps one sink advised on the control's
    /// connection point for _IOPOSGraphicDisplayEvents while any handler is set.
    /// </summary>
    internal sealed class _IOPOSGraphicDisplayEvents_EventProvider : _IOPOSGraphicDisplayEvents_Event, IDisposable
    {
        /// <summary>
        /// Each field is null while its event has no handler; Connect tests all four to decide
        /// whether to stay advised.
        /// </summary>
        internal _IOPOSGraphicDisplayEvents_DirectIOEventEventHandler DirectIO;
        internal _IOPOSGraphicDisplayEvents_ErrorEventEventHandler Error;
        internal _IOPOSGraphicDisplayEvents_OutputCompleteEventEventHandler OutputComplete;
        internal _IOPOSGraphicDisplayEvents_StatusUpdateEventEventHandler StatusUpdate;
        private readonly object control;
        private IConnectionPoint connectionPoint;
        /// <summary>
        /// Cookie returned by Advise; Unadvise needs it to detach the same sink.
        /// </summary>
        private int cookie;

        internal _IOPOSGraphicDisplayEvents_EventProvider(object control)
        {
            this.control = control;
        }

        public event _IOPOSGraphicDisplayEvents_DirectIOEventEventHandler DirectIOEvent
        {
            add { lock (this) { DirectIO += value; Connect(); } }
            remove { lock (this) { DirectIO -= value; Connect(); } }
        }

        public event _IOPOSGraphicDisplayEvents_ErrorEventEventHandler ErrorEvent
        {
            add { lock (this) { Error += value; Connect(); } }
            remove { lock (this) { Error -= value; Connect(); } }
        }

        public event _IOPOSGraphicDisplayEvents_OutputCompleteEventEventHandler OutputCompleteEvent
        {
            add { lock (this) { OutputComplete += value; Connect(); } }
            remove { lock (this) { OutputComplete -= value; Connect(); } }
        }

        public event _IOPOSGraphicDisplayEvents_StatusUpdateEventEventHandler StatusUpdateEvent
        {
            add { lock (this) { StatusUpdate += value; Connect(); } }
            remove { lock (this) { StatusUpdate -= value; Connect(); } }
        }

        private void Connect()
        {
            if (DirectIO == null && Error == null && OutputComplete == null && StatusUpdate == null)
            {
                // Dispose takes the lock the accessor already holds; Monitor locks are reentrant,
                // so this does not block.
                Dispose();
            }
            else if (connectionPoint == null)
            {
                // Only the first handler, when there is no connection yet, advises; later handlers
                // share this sink. For example, adding StatusUpdateEvent first advises once, and
                // removing it as the last handler unadvises.
                Guid events = typeof(_IOPOSGraphicDisplayEvents).GUID;
                ((IConnectionPointContainer)control).FindConnectionPoint(ref events, out connectionPoint);
                connectionPoint.Advise(new _IOPOSGraphicDisplayEvents_SinkHelper(this), out cookie);
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                if (connectionPoint != null)
                {
                    connectionPoint.Unadvise(cookie);
                    // Cleared so that the next handler to be added advises again.
                    connectionPoint = null;
                }
            }
        }
    }
}
