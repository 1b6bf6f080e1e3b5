/*
 * Hosts an ActiveX control in Windows Forms and re-exposes its two COM events as .NET events.
 * CreateSink advises an AxCActivePd9EventMulticaster on the control's ICActivePd9Events connection
 * point, and DetachSink disconnects it. The Raise methods fire the matching events.
 * customContextMenuRequested's point travels in an
 * ICActivePd9Events_customContextMenuRequestedEvent.
 */
using System.Windows.Forms;
#pragma warning disable 1591

namespace Axactivepd9Lib {

    [AxHost.Clsid("{6f30fdfa-c235-476b-89ed-5768a1907a42}")]
    public class AxCActivePd9 : System.Windows.Forms.AxHost {

        private AxCActivePd9EventMulticaster eventMulticaster;

        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxCActivePd9() :
                base("6f30fdfa-c235-476b-89ed-5768a1907a42") {
        }

        public event System.EventHandler Ondestroyed_1;

        public event ICActivePd9Events_customContextMenuRequestedEventHandler OncustomContextMenuRequested;

        protected override void CreateSink() {
            try {
                this.eventMulticaster = new AxCActivePd9EventMulticaster(this);
                // The cookie keeps the connection so DetachSink can undo it. If GetOcx or the
                // advise throws, the catch leaves the wrapper without a sink, so it raises no
                // events.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.GetOcx(), this.eventMulticaster, typeof(activepd9Lib.ICActivePd9Events));
            }
            catch (System.Exception) {
            }
        }

        protected override void DetachSink() {
            try {
                // If CreateSink failed, cookie is still null, and the exception this raises is
                // swallowed as well.
                this.cookie.Disconnect();
            }
            catch (System.Exception) {
            }
        }

        internal void RaiseOndestroyed_1(object sender, System.EventArgs e) {
            if ((this.Ondestroyed_1 != null)) {
                // With no handler attached, the call does nothing, so the event is dropped without
                // error.
                this.Ondestroyed_1(sender, e);
            }
        }

        internal void RaiseOncustomContextMenuRequested(object sender, ICActivePd9Events_customContextMenuRequestedEvent e) {
            if ((this.OncustomContextMenuRequested != null)) {
                this.OncustomContextMenuRequested(sender, e);
            }
        }
    }

    public delegate void ICActivePd9Events_customContextMenuRequestedEventHandler(object sender, ICActivePd9Events_customContextMenuRequestedEvent e);

    public class ICActivePd9Events_customContextMenuRequestedEvent {

        public activepd9Lib.QPoint p_pos;

        public ICActivePd9Events_customContextMenuRequestedEvent(activepd9Lib.QPoint p_pos) {
            this.p_pos = p_pos;
        }
    }
}
