/*
 * Drives the focus feature of the simulated sensor's tele and overview cameras through the
 * BrasatecVision wrapper, checking mode lists and changes, stepper and distance moves, refusal
 * after disconnection and how change events reach handlers. Each test builds, connects and wraps
 * its own ProxySensor, so the only state shared between tests is the process-wide
 * EventHandlerExceptionNotifier, which the last test subscribes to and unsubscribes from in
 * finally. Handlers push events into BlockingCollections from whatever thread raises them, and
 * Next takes them on the test thread in the order they were added.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Error;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Vision.Bridge.Features.Vision;
using Brimeto.Brasatec.DriverProxy.Vision.Wrapper;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Vision.Camera;
using Brimeto.Brasatec.Interfaces.Vision.Focus;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Vision.Tests
{
    public class FocusTests
    {
        /// <summary>
        /// Waits at most five seconds for the next queued event, so a missing event fails the test
        /// with a message instead of blocking it.
        /// </summary>
        private static T Next<T>(BlockingCollection<T> events)
        {
            Assert.True(events.TryTake(out T item, TimeSpan.FromSeconds(5)), "No event arrived.");
            return item;
        }

        [Fact]
        public void FocusModesAreListedSetAndReported()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var overview = vision.GetCamera(CameraInformation.Overview).GetFeature(CameraFeatureType.Focus);
            var tele = vision.GetCamera(CameraInformation.Tele).GetFeature(CameraFeatureType.Focus);

            // The overview camera lists exactly these three modes in this order and lacks
            // DammerFocus, which tele supports; setting an unsupported mode throws
            // ArgumentException instead of being ignored.
            Assert.Equal(new[] { FocusMode.ManualFocus, FocusMode.InstantFocus, FocusMode.AdaptiveFocus }, overview.ListSupportedFocusModes().ToArray());
            Assert.False(overview.IsSupported(FocusMode.DammerFocus));
            Assert.True(tele.IsSupported(FocusMode.DammerFocus));
            Assert.Throws<ArgumentException>(() => overview.FocusMode = FocusMode.DammerFocus);

            var modes = new BlockingCollection<FocusMode>();
            // The handler is attached before the setter runs, so the event for that change is
            // queued; it may arrive on another thread, hence Next instead of a direct check.
            tele.FocusModeChanged += (sender, e) => modes.Add(e.Mode);
            Assert.Equal(FocusMode.ManualFocus, tele.FocusMode);
            tele.FocusMode = FocusMode.DammerFocus;
            Assert.Equal(FocusMode.DammerFocus, tele.FocusMode);
            Assert.Equal(FocusMode.DammerFocus, Next(modes));
            // Each camera keeps its own mode: switching tele to DammerFocus leaves overview at
            // ManualFocus.
            Assert.Equal(FocusMode.ManualFocus, overview.FocusMode);
        }

        [Fact]
        public void PlainDriverListenersAreNotCalledBack()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var focus = vision.GetCamera(CameraInformation.Tele).GetFeature(CameraFeatureType.Focus);
            // The IProxyObjectHolder cast reaches the driver-level focus proxy under the wrapper,
            // so listeners can be registered that the wrapper never created.
            var proxy = ICameraFeatureProxy.getCameraFeatureFocus(((IProxyObjectHolder<ICameraFeatureProxy>)focus).ProxyObject);
            // Bare listener proxies that override no callback, disposed at the end of the test by
            // using.
            using var plainMode = new IFocusModeChangedListenerProxy();
            using var plainFocus = new IFocusChangedListenerProxy();
            using var plainState = new IFocusStateChangedListenerProxy();
            proxy.addFocusModeChangedListener(plainMode);
            proxy.addFocusChangedListener(plainFocus);
            proxy.addFocusStateChangedListener(plainState);
            var modes = new BlockingCollection<FocusMode>();
            focus.FocusModeChanged += (sender, e) => modes.Add(e.Mode);

            // The wrapper's handler still gets the mode change and the stepper still moves, so the
            // bare listeners registered beside it do not disturb delivery.
            focus.FocusMode = FocusMode.DammerFocus;
            focus.SetFocus(focus.MinimalStepperPosition);
            Assert.Equal(FocusMode.DammerFocus, Next(modes));
            Assert.Equal(focus.MinimalStepperPosition, focus.GetFocus());
        }

        [Fact]
        public void StepperAndDistanceMoveTheMotorAndRaiseTheirEventsOnTheEventThread()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var focus = vision.GetCamera(CameraInformation.Tele).GetFeature(CameraFeatureType.Focus);
            // Both event kinds go into one queue with the raising thread's id, so their relative
            // order and thread can be checked together.
            var events = new BlockingCollection<(object Args, int Thread)>();
            focus.FocusStateChanged += (sender, e) => events.Add((e.State, Environment.CurrentManagedThreadId));
            focus.FocusChanged += (sender, e) => events.Add((e.FocusDistance, Environment.CurrentManagedThreadId));
            int min = focus.MinimalStepperPosition, max = focus.MaximalStepperPosition;
            Assert.True(min < max);
            // A freshly connected tele camera reports its stepper at the maximum, and the
            // Begin/End pair gives the same value as the synchronous call; the distance there is
            // kept as far.
            Assert.Equal(max, focus.EndGetFocus(focus.BeginGetFocus(null)));
            double far = focus.GetCurrentFocusDistance();

            focus.SetFocus(min);
            Assert.Equal(min, focus.GetFocus());
            double near = focus.EndGetCurrentFocusDistance(focus.BeginGetCurrentFocusDistance(null));
            Assert.True(near < far);
            // One move raises Busy, then FocusChanged carrying the new distance, then Idle; the
            // distance event comes from a thread other than the test's.
            Assert.Equal((object)FocusState.Busy, Next(events).Args);
            var changed = Next(events);
            Assert.Equal((object)near, changed.Args);
            Assert.NotEqual(Environment.CurrentManagedThreadId, changed.Thread);
            Assert.Equal((object)FocusState.Idle, Next(events).Args);
            Assert.Equal(FocusState.Idle, focus.CurrentFocusState);

            // Focusing to 10 lands within 0.1 of it, at a stepper position strictly between the
            // ends, and raises the same Busy, distance, Idle sequence.
            focus.EndFocusToDistance(focus.BeginFocusToDistance(10, null));
            double distance = focus.GetCurrentFocusDistance();
            Assert.InRange(distance, 9.9, 10.1);
            Assert.InRange(focus.GetFocus(), min + 1, max - 1);
            Assert.Equal((object)FocusState.Busy, Next(events).Args);
            Assert.Equal((object)distance, Next(events).Args);
            Assert.Equal((object)FocusState.Idle, Next(events).Args);

            focus.EndSetFocus(focus.BeginSetFocus(max, null));
            // Going back to max restores the far distance to six decimal places.
            Assert.Equal(far, focus.GetCurrentFocusDistance(), 6);
            // A stepper position past max, or a distance below the nearest reachable one (half of
            // near), throws ArgumentOutOfRangeException and leaves the stepper at max.
            Assert.Throws<ArgumentOutOfRangeException>(() => focus.SetFocus(max + 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => focus.FocusToDistance(near / 2));
            Assert.Equal(max, focus.GetFocus());
        }

        [Fact]
        public void DisconnectedSensorRefusesFocusCallsAlsoFromEnd()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var focus = vision.GetCamera(CameraInformation.Tele).GetFeature(CameraFeatureType.Focus);
            // The feature is obtained while connected and used only after Disconnect, so each call
            // below meets a disconnected sensor.
            sensor.Disconnect();

            Assert.Throws<NotConnectedException>(() => focus.FocusMode);
            Assert.Throws<NotConnectedException>(() => focus.FocusMode = FocusMode.InstantFocus);
            Assert.Throws<NotConnectedException>(() => focus.SetFocus(0));
            Assert.Throws<NotConnectedException>(() => focus.GetFocus());
            Assert.Throws<NotConnectedException>(() => focus.GetCurrentFocusDistance());
            Assert.Throws<NotConnectedException>(() => focus.FocusToDistance(10));
            // Each whole Begin/End pair sits inside the lambda, so the assertion holds whether
            // Begin or End raises the exception.
            Assert.Throws<NotConnectedException>(() => focus.EndSetFocus(focus.BeginSetFocus(0, null)));
            Assert.Throws<NotConnectedException>(() => focus.EndGetFocus(focus.BeginGetFocus(null, null)));
            Assert.Throws<NotConnectedException>(() => focus.EndGetCurrentFocusDistance(focus.BeginGetCurrentFocusDistance(null)));
            Assert.Throws<NotConnectedException>(() => focus.EndFocusToDistance(focus.BeginFocusToDistance(10, null)));
        }

        [Fact]
        public void HandlersShareOneListenerAThrowingOneStopsNothingAndTheLastRemovalUnregistersIt()
        {
            var sensor = new ProxySensor(); sensor.Connect();
            var vision = new BrasatecVision(sensor, sensor.GetInterfaceProxy(InterfaceTypeVision.Vision));
            var focus = vision.GetCamera(CameraInformation.Tele).GetFeature(CameraFeatureType.Focus);
            var failure = new InvalidOperationException("handler fails");
            var reported = new BlockingCollection<object>();
            // Only this test's exception is collected, with the sender the notifier passes, so
            // reports from other code on the shared notifier are ignored.
            EventHandler<UnhandledExceptionEventArgs> report = (sender, e) => { if (e.ExceptionObject == failure) reported.Add(sender); };
            EventHandlerExceptionNotifier.Instance.ExceptionOccured += report;
            var calls = new BlockingCollection<(object Sender, FocusMode Mode)>();
            EventHandler<FocusModeChangedEventArgs> throwing = (sender, e) => throw failure;
            EventHandler<FocusModeChangedEventArgs> recording = (sender, e) => calls.Add((sender, e.Mode));
            try
            {
                // The throwing handler is added first, yet the recording one still sees both
                // changes, and neither failure escapes the setter.
                focus.FocusModeChanged += throwing;
                focus.FocusModeChanged += recording;
                focus.FocusMode = FocusMode.InstantFocus;
                focus.FocusMode = FocusMode.AdaptiveFocus;
                var first = Next(calls);
                Assert.Equal(FocusMode.InstantFocus, first.Mode);
                // Both calls share one sender, so a single listener bridge serves every handler of
                // the event.
                Assert.Equal((first.Sender, FocusMode.AdaptiveFocus), Next(calls));
                // The notifier got the failure once per change, each time with that same bridge as
                // sender.
                Assert.Equal(new[] { first.Sender, first.Sender }, reported.ToArray());

                focus.FocusModeChanged -= throwing;
                // Removing the last handler unregisters the bridge from the driver.
                focus.FocusModeChanged -= recording;
                // The dropped listener, given a handler again: only the driver can still call it.
                ((IListenerBridge<FocusModeChangedEventArgs>)first.Sender).EventHandler += recording;
                // Were the old bridge still registered, this change would reach recording and fill
                // calls, which stays empty below.
                focus.FocusMode = FocusMode.DammerFocus;
                var later = new BlockingCollection<(object Sender, FocusMode Mode)>();
                // Adding a handler again registers a fresh bridge, seen below as a different
                // sender.
                focus.FocusModeChanged += (sender, e) => later.Add((sender, e.Mode));
                focus.FocusMode = FocusMode.ManualFocus;

                var renewed = Next(later);
                Assert.Equal(FocusMode.ManualFocus, renewed.Mode);
                Assert.NotSame(first.Sender, renewed.Sender);
                Assert.Empty(calls);
                // No further reports arrive once the throwing handler is gone.
                Assert.Equal(2, reported.Count);
            }
            finally
            {
                // Unsubscribes from the process-wide notifier even on failure, so this handler
                // does not outlive the test.
                EventHandlerExceptionNotifier.Instance.ExceptionOccured -= report;
            }
        }
    }
}
