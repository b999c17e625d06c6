/*
 * Receives focus-mode callbacks from the driver proxy and turns the proxy mode back into the
 * public FocusMode enum through a nested lookup table. It then places the result on the assigned
 * event queue for later dispatch.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision.Focus;
using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Features
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class FocusModeListener : IFocusModeChangedListenerProxy, IListenerBridge<FocusModeChangedEventArgs>
    {
        public IEventInvokeQueue<FocusModeChangedEventArgs> EventInvokeQueue { get; set; }
        public EventHandler<FocusModeChangedEventArgs> EventHandler { get; set; }
        public override void focusModeChanged(FocusModeChangedEventProxy arg0)
        { 
            // MapValueToKey looks the proxy mode up as a value, so FM_MANUALFOCUSING yields
            // FocusMode.ManualFocus; nothing is queued while EventInvokeQueue is null.
            EventInvokeQueue?.Enqueue(new FocusModeChangedEventArgs(FocusModeMap.Map.MapValueToKey(arg0.getMode())));
        }

        /// <summary>
        /// Fill adds four pairs, one for each public focus mode named here, each paired with its
        /// proxy mode.
        /// </summary>
        public class FocusModeMap : MappingTable<FocusModeMap, FocusMode, FocusModeProxy>
        {
            protected override void Fill()
            {
                Add(FocusMode.DammerFocus, FocusModeProxy.FM_DAMPERFOCUSING);
                Add(FocusMode.InstantFocus, FocusModeProxy.FM_INSTANTFOCUSING);
                Add(FocusMode.ManualFocus, FocusModeProxy.FM_MANUALFOCUSING);
                Add(FocusMode.AdaptiveFocus, FocusModeProxy.FM_ADAPTIVEFOCUSING);
            }
        }
    }
}
