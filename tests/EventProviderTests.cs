/*
 * Tests the event provider that the runtime builds from ICActivePd9Events_Event's
 * ComEventInterface attribute, run against a CActivePd9StandIn. Handlers get the control's events
 * in subscription order, removing a handler drops only one of its subscriptions, and Dispose stops
 * all delivery. xUnit makes a new instance per test, so each test has its own control and calls
 * list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using activepd9Lib;
using Stubs;
using Xunit;

public class EventProviderTests
{
    readonly CActivePd9StandIn control = new CActivePd9StandIn();
    readonly List<string> calls = new List<string>();

    // What the runtime does when a caller subscribes to the control's events.
    ICActivePd9Events_Event Events()
    {
        var attribute = (ComEventInterfaceAttribute)typeof(ICActivePd9Events_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
        // Both Public and NonPublic constructors are searched, so the provider is found whatever
        // its access. The control is its only argument.
        return (ICActivePd9Events_Event)Activator.CreateInstance(attribute.EventProvider,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { control }, null);
    }

    ICActivePd9Events_customContextMenuRequestedEventHandler Menu(string name)
    {
        // Each call makes a new delegate, so removing Menu(x) never matches one added earlier. A
        // click at 3,-4 records "a 3,-4".
        return p => calls.Add(name + " " + p.x + "," + p.y);
    }

    void RightClick(int x, int y)
    {
        // Clearing first means each assertion sees only this click's calls.
        calls.Clear();
        control.RightClick(new QPoint { x = x, y = y });
    }

    [Fact]
    public void HandlersReceiveTheControlsEvents()
    {
        var events = Events();
        events.customContextMenuRequested += Menu("a");
        events.customContextMenuRequested += Menu("b");
        events.destroyed_1 += () => calls.Add("destroyed");

        RightClick(3, -4);
        Assert.Equal(new[] { "a 3,-4", "b 3,-4" }, calls);

        calls.Clear();
        Assert.True(control.close());
        Assert.Equal(new[] { "destroyed" }, calls);
    }

    [Fact]
    public void RemovingAHandlerUnadvisesOnlyItsSink()
    {
        var events = Events();
        var a = Menu("a");
        events.customContextMenuRequested += a;
        // Adding the same delegate twice gives two subscriptions, and each one is called per
        // click.
        events.customContextMenuRequested += a;
        events.customContextMenuRequested += Menu("b");
        events.destroyed_1 += () => calls.Add("destroyed");

        // Removing handlers that were never added must change nothing and must not throw.
        events.customContextMenuRequested -= Menu("never added");
        events.destroyed_1 -= () => { };
        RightClick(1, 2);
        Assert.Equal(new[] { "a 1,2", "a 1,2", "b 1,2" }, calls);

        events.customContextMenuRequested -= a;
        RightClick(1, 2);
        Assert.Equal(new[] { "a 1,2", "b 1,2" }, calls);

        // The second removal takes out the remaining subscription of a, leaving only b.
        events.customContextMenuRequested -= a;
        RightClick(1, 2);
        Assert.Equal(new[] { "b 1,2" }, calls);

        calls.Clear();
        control.close();
        Assert.Equal(new[] { "destroyed" }, calls);
    }

    [Fact]
    public void DisposeUnadvisesEverySink()
    {
        var events = Events();
        events.customContextMenuRequested += Menu("a");
        events.destroyed_1 += () => calls.Add("destroyed");

        ((IDisposable)events).Dispose();
        RightClick(1, 2);
        control.close();
        Assert.Empty(calls);
    }
}
