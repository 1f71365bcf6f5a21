/*
 * Wires up clsAlert's Progross event the way the interop runtime would: it reads the event
 * provider type that ComEventInterface names on __clsAlert_Event, builds it over an
 * AlertEventSource, and adds and removes delegates through it. Report makes the component fire
 * Progross and prints the cancel flag it gets back. The run shows two handlers, then one, then
 * none once the provider is disposed.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using K3ServiceFunc;
using Stubs;

namespace K3ServiceFuncExample
{
    /// <summary>
    /// Does the runtime's part for clsAlert's Progross event: creates the provider that
    /// ComEventInterface names, over the stand-in component, and adds and removes handlers on it.
    /// </summary>
    static class Program
    {
        static void Main()
        {
            AlertEventSource component = new AlertEventSource();
            ComEventInterfaceAttribute eventInterface = typeof(__clsAlert_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
            // CreateInstance passes the component as the provider's single constructor argument,
            // so the provider forwards the events of that object.
            __clsAlert_Event events = (__clsAlert_Event)Activator.CreateInstance(eventInterface.EventProvider, component);

            __clsAlert_ProgrossEventHandler first = delegate(double dblPercent, ref bool bCancel)
            {
                Console.WriteLine("  first handler got {0}%", dblPercent);
            };
            __clsAlert_ProgrossEventHandler second = delegate(double dblPercent, ref bool bCancel)
            {
                // Both handlers share one ref flag and only this one sets it, so the 25% report
                // comes back false and the 50% report true.
                bCancel = dblPercent >= 50;
                Console.WriteLine("  second handler got {0}%, cancel = {1}", dblPercent, bCancel);
            };
            events.Progross += first;
            events.Progross += second;
            Console.WriteLine("Two handlers added.");
            Report(component, 25);
            Report(component, 50);

            events.Progross -= second;
            Console.WriteLine("Second handler removed.");
            Report(component, 75);

            ((IDisposable)events).Dispose();
            Console.WriteLine("Provider disposed.");
            // After Dispose the provider passes nothing on, so this last report reaches no
            // handler.
            Report(component, 100);
        }

        static void Report(AlertEventSource component, double percent)
        {
            Console.WriteLine("Component reports {0}%:", percent);
            bool cancel = component.Progross(percent);
            Console.WriteLine("  component got cancel = {0}", cancel);
        }
    }
}
