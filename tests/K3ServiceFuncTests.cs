/*
 * Tests the event provider that ComEventInterface names for __clsAlert_Event. xUnit builds a new
 * instance per test, so each test gets a fresh AlertEventSource, provider and call list. A test
 * adds Progross handlers through the provider, fires the event from the component, and checks
 * which handlers ran, the percent they saw, and the cancel flag that came back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using K3ServiceFunc;
using Stubs;
using Xunit;

namespace Tests
{
    public class K3ServiceFuncTests
    {
        private readonly AlertEventSource component = new AlertEventSource();
        /// <summary>
        /// Each handler run is recorded as its name and percent, in firing order, for the
        /// assertions.
        /// </summary>
        private readonly List<string> calls = new List<string>();
        private readonly __clsAlert_Event events;

        public K3ServiceFuncTests()
        {
            // The runtime's part: the provider that ComEventInterface names, over the component.
            Type provider = typeof(__clsAlert_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            events = (__clsAlert_Event)Activator.CreateInstance(provider, component);
        }

        private __clsAlert_ProgrossEventHandler Handler(string name)
        {
            // Every call returns a new delegate over its own captured name, so two handlers made
            // here are never equal; only the same instance removes a handler.
            return delegate(double dblPercent, ref bool bCancel) { calls.Add(name + " " + dblPercent); };
        }

        [Fact]
        public void HandlerGetsThePercentAndItsCancelGoesBackToTheComponent()
        {
            double got = -1;
            events.Progross += delegate(double dblPercent, ref bool bCancel)
            {
                got = dblPercent;
                bCancel = dblPercent > 50;
            };

            Assert.False(component.Progross(40));
            Assert.Equal(40, got);
            Assert.True(component.Progross(60));
            Assert.Equal(60, got);
        }

        [Fact]
        public void RemovedHandlerGetsNothingMoreWhileTheOtherStillDoes()
        {
            __clsAlert_ProgrossEventHandler first = Handler("first");
            events.Progross += first;
            events.Progross += Handler("second");

            events.Progross -= first;
            component.Progross(10);

            Assert.Equal(new[] { "second 10" }, calls);
        }

        [Fact]
        public void HandlerAddedTwiceNeedsTwoRemoves()
        {
            __clsAlert_ProgrossEventHandler twice = Handler("twice");
            events.Progross += twice;
            events.Progross += twice;
            events.Progross += Handler("other");

            // One removal takes off one of the two copies of twice, so at 1% twice still runs
            // once, followed by other in the order added. The second removal leaves only other at
            // 2%.
            events.Progross -= twice;
            component.Progross(1);
            events.Progross -= twice;
            component.Progross(2);

            Assert.Equal(new[] { "twice 1", "other 1", "other 2" }, calls);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            events.Progross += Handler("first");
            events.Progross += Handler("second");

            ((IDisposable)events).Dispose();
            component.Progross(5);

            Assert.Empty(calls);
        }
    }
}
