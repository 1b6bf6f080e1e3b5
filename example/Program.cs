using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using activepd9Lib;
using Axactivepd9Lib;
using Stubs;

// Usage: Example.exe TITLE [X,Y ...]
static class Program
{
    static void Main(string[] args)
    {
        // The host's part, as Windows would do it with COM, and no more: the stand-in control in
        // place of `new CActivePd9()`, the event provider from ICActivePd9Events_Event's
        // ComEventInterface attribute as the runtime creates it, and a multicaster for a new
        // wrapper advised on the control, as AxHost's CreateSink does.
        var control = new CActivePd9StandIn();
        var attribute = (ComEventInterfaceAttribute)typeof(ICActivePd9Events_Event).GetCustomAttributes(typeof(ComEventInterfaceAttribute), false)[0];
        var events = (ICActivePd9Events_Event)Activator.CreateInstance(attribute.EventProvider,
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { control }, null);
        var wrapper = new AxCActivePd9();
        IConnectionPoint connectionPoint;
        Guid iid = typeof(ICActivePd9Events).GUID;
        ((IConnectionPointContainer)control).FindConnectionPoint(ref iid, out connectionPoint);
        int cookie;
        connectionPoint.Advise(new AxCActivePd9EventMulticaster(wrapper), out cookie);

        // What a user's program does.
        activepd9Lib.ICActivePd9Events_customContextMenuRequestedEventHandler first = p => Console.WriteLine("provider, first handler: customContextMenuRequested at {0},{1}", p.x, p.y);
        events.customContextMenuRequested += first;
        events.customContextMenuRequested += p => Console.WriteLine("provider, second handler: customContextMenuRequested at {0},{1}", p.x, p.y);
        events.destroyed_1 += () => Console.WriteLine("provider: destroyed_1");
        wrapper.OncustomContextMenuRequested += (sender, e) => Console.WriteLine("wrapper: OncustomContextMenuRequested at {0},{1} from {2}", e.p_pos.x, e.p_pos.y, sender.GetType().Name);
        wrapper.Ondestroyed_1 += (sender, e) => Console.WriteLine("wrapper: Ondestroyed_1 from {0}", sender.GetType().Name);

        ICActivePd9 pd9 = control;
        pd9.setWindowTitle(args.Length > 0 ? args[0] : "");
        pd9.show();

        QPoint point = new QPoint();
        for (int i = 1; i < args.Length; i++)
        {
            string[] xy = args[i].Split(',');
            point = new QPoint { x = int.Parse(xy[0]), y = int.Parse(xy[1]) };
            control.RightClick(point);
        }

        Console.WriteLine("removing the provider's first handler");
        events.customContextMenuRequested -= first;
        control.RightClick(point);

        Console.WriteLine("title '{0}', visible {1}, enabled {2}, window modified {3}, focus {4}, style sheet '{5}'",
            control.windowTitle, control.visible, control.enabled, control.windowModified, control.focus, control.styleSheet);
        Console.WriteLine("close() returned {0}", pd9.close());
        ((IDisposable)events).Dispose();
    }
}
