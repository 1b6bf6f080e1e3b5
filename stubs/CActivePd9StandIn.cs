// Stand-in for the native ActiveX control, which cannot be created here: there is no COM on this
// machine. It keeps the control's state in plain fields and serves its ICActivePd9Events
// connection point, so that the libraries' code runs against it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using activepd9Lib;

namespace Stubs
{
    public class CActivePd9StandIn : ICActivePd9, IConnectionPointContainer, IConnectionPoint
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        public bool enabled = true;
        public bool windowModified;
        public string windowTitle = "";
        public string styleSheet = "";
        public bool focus;
        public bool visible;
        public bool closed;

        SortedDictionary<int, ICActivePd9Events> sinks = new SortedDictionary<int, ICActivePd9Events>();
        int lastCookie;

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(ICActivePd9Events).GUID) throw new COMException("No such connection point", CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, (ICActivePd9Events)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie)) throw new COMException("No such connection", CONNECT_E_NOCONNECTION);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        public void setEnabled(bool p_enabled) { enabled = p_enabled; }
        public void setDisabled(bool p_disabled) { enabled = !p_disabled; }
        public void setWindowModified(bool p_windowModified) { windowModified = p_windowModified; }
        public void setWindowTitle(string p_windowTitle) { windowTitle = p_windowTitle; }
        public void setStyleSheet(string p_styleSheet) { styleSheet = p_styleSheet; }
        public void setFocus() { focus = true; }
        public void setVisible(bool p_visible) { visible = p_visible; }
        public void show() { visible = true; }
        public void hide() { visible = false; }

        public bool close()
        {
            if (closed) return false;
            closed = true;
            hide();
            foreach (ICActivePd9Events sink in new List<ICActivePd9Events>(sinks.Values)) sink.destroyed_1();
            return true;
        }

        // No window stack and no help here: these change nothing.
        public void raise() { }
        public void lower() { }
        public void showHelp() { }

        /// <summary>
        /// A user's right-click at a point, delivered to every advised sink as the control does.
        /// </summary>
        public void RightClick(QPoint point)
        {
            foreach (ICActivePd9Events sink in new List<ICActivePd9Events>(sinks.Values)) sink.customContextMenuRequested(point);
        }
    }
}
