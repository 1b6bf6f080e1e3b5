/*
 * Forwards COM event callbacks from the ActivePd9 control to the wrapping AxCActivePd9, turning
 * each callback into a call on that parent's matching Raise method with the parent as sender.
 */
using System;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
#pragma warning disable 1591

namespace Axactivepd9Lib {
    [ClassInterface(ClassInterfaceType.None)]

    public class AxCActivePd9EventMulticaster : activepd9Lib.ICActivePd9Events {

        AxCActivePd9 parent;

        public AxCActivePd9EventMulticaster(AxCActivePd9 parent) {
            this.parent = parent;
        }

        public virtual void destroyed_1() {
            System.EventArgs e = new System.EventArgs();
            // The destroyed callback carries no data, so a fresh empty EventArgs is passed.
            parent.RaiseOndestroyed_1(parent, e);
        }

        public virtual void customContextMenuRequested(activepd9Lib.QPoint p_pos) {
            // The position is wrapped in an event-args object so handlers receive it.
            ICActivePd9Events_customContextMenuRequestedEvent e = new ICActivePd9Events_customContextMenuRequestedEvent(p_pos);
            parent.RaiseOncustomContextMenuRequested(parent, e);
        }
    }

}
