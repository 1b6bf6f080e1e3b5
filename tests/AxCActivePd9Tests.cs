/*
 * Checks that an AxCActivePd9, with an AxCActivePd9EventMulticaster advised by hand on a
 * CActivePd9StandIn, raises its .NET events with itself as sender and the control's point
 * unchanged.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using activepd9Lib;
using Axactivepd9Lib;
using Stubs;
using Xunit;

public class AxCActivePd9Tests
{
    [Fact]
    public void WrapperRaisesTheControlsEvents()
    {
        var control = new CActivePd9StandIn();
        using (var wrapper = new AxCActivePd9())
        {
            // What AxHost's ConnectionPointCookie does in CreateSink.
            IConnectionPoint connectionPoint;
            Guid iid = typeof(ICActivePd9Events).GUID;
            control.FindConnectionPoint(ref iid, out connectionPoint);
            int cookie;
            // The multicaster wraps this wrapper, so both events must report the wrapper, not the
            // control, as sender.
            connectionPoint.Advise(new AxCActivePd9EventMulticaster(wrapper), out cookie);

            // No handler attached yet: dropped without error.
            control.RightClick(new QPoint { x = 1, y = 1 });

            object menuSender = null, destroyedSender = null;
            QPoint point = default(QPoint);
            wrapper.OncustomContextMenuRequested += (sender, e) => { menuSender = sender; point = e.p_pos; };
            wrapper.Ondestroyed_1 += (sender, e) => destroyedSender = sender;

            // The negative y checks that the point passes through as is: 7,-8 must arrive as 7,-8.
            control.RightClick(new QPoint { x = 7, y = -8 });
            Assert.Same(wrapper, menuSender);
            Assert.Equal(7, point.x);
            Assert.Equal(-8, point.y);

            // close calls destroyed_1 on every advised sink, and through the multicaster this
            // reaches Ondestroyed_1.
            control.close();
            Assert.Same(wrapper, destroyedSender);
        }
    }
}
