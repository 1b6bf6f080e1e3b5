using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace activepd9Lib
{
    // Typelib Activepd9Lib, Version 1.0

    /// <summary>
    /// Represents a rectangle in 2D, using integer precision.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("34030F30-E359-4FE6-AB82-39766F5D91EE")]
    public struct QRect
    {
        /// <summary>
        /// Left edge.
        /// </summary>
        public int left;

        /// <summary>
        /// Top edge.
        /// </summary>
        public int top;

        /// <summary>
        /// Right edge.
        /// </summary>
        public int right;

        /// <summary>
        /// Bottom edge.
        /// </summary>
        public int bottom;
    }

    /// <summary>
    /// Represents a dimensionless size in 2D, using integer precision.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("CB5F84B3-29E5-491D-BA18-5472488EEFBA")]
    public struct QSize
    {
        /// <summary>
        /// Width.
        /// </summary>
        public int width;

        /// <summary>
        /// Height.
        /// </summary>
        public int height;
    }

    /// <summary>
    /// Represents a point in 2D, using integer precision.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("3BE838A3-3FAC-BFC4-4C6C-37C44D030252")]
    public struct QPoint
    {
        /// <summary>
        /// X coordinate.
        /// </summary>
        public int x;

        /// <summary>
        /// Y coordinate.
        /// </summary>
        public int y;
    }

    /// <summary>
    /// Defines the available types of mouse pointer.
    /// </summary>
    public enum MousePointer
    {
        /// <summary>
        /// Arrow.
        /// </summary>
        ArrowCursor = 0,

        /// <summary>
        /// Arrow pointing upwards.
        /// </summary>
        UpArrowCursor = 1,

        /// <summary>
        /// Crosshair.
        /// </summary>
        CrossCursor = 2,

        /// <summary>
        /// Hourglass.
        /// </summary>
        WaitCursor = 3,

        /// <summary>
        /// I-Beam text pointer.
        /// </summary>
        IBeamCursor = 4,

        /// <summary>
        /// Vertical resize pointer.
        /// </summary>
        SizeVerCursor = 5,

        /// <summary>
        /// Horizontal resize pointer.
        /// </summary>
        SizeHorCursor = 6,

        /// <summary>
        /// Backward diagonal resize pointer.
        /// </summary>
        SizeBDiagCursor = 7,

        /// <summary>
        /// Forward diagonal resize pointer.
        /// </summary>
        SizeFDiagCursor = 8,

        /// <summary>
        /// Resize pointer in all directions.
        /// </summary>
        SizeAllCursor = 9,

        /// <summary>
        /// Blank cursor.
        /// </summary>
        BlankCursor = 10,

        /// <summary>
        /// Vertical split pointer.
        /// </summary>
        SplitVCursor = 11,

        /// <summary>
        /// Horizontal split pointer.
        /// </summary>
        SplitHCursor = 12,

        /// <summary>
        /// Pointing hand.
        /// </summary>
        PointingHandCursor = 13,

        /// <summary>
        /// Forbidden pointer.
        /// </summary>
        ForbiddenCursor = 14,

        /// <summary>
        /// A mouse pointer with a question mark.
        /// </summary>
        WhatsThisCursor = 15,

        /// <summary>
        /// A busy cursor.
        /// </summary>
        BusyCursor = 16,
    }

    /// <summary>
    /// Defines the available types of focus policy for controls.
    /// </summary>
    public enum FocusPolicy
    {
        /// <summary>
        /// Widget does not accept focus.
        /// </summary>
        NoFocus = 0,

        /// <summary>
        /// Widget accepts focus by pressing tab.
        /// </summary>
        TabFocus = 1,

        /// <summary>
        /// Widget accepts focus by clicking.
        /// </summary>
        ClickFocus = 2,

        /// <summary>
        /// Widget accepts focus by both tabbing and clicking.
        /// </summary>
        StrongFocus = 11,

        /// <summary>
        /// Widget accepts focus by both tabbing and clicking and by using the mouse wheel.
        /// </summary>
        WheelFocus = 15,
    }

    /// <summary>
    /// Interface ICActivePd9
    /// </summary>
    [ComImport]
    [Guid("5F87A344-31BE-45C5-94E8-D71D33DBC874")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICActivePd9
    {
        /// <summary>
        /// Calls on this dispatch interface are bound by DispId, not by name or position. Each
        /// number must match the control's type library and the same member on CActivePd9Class, or
        /// a call reaches the wrong member or fails.
        /// </summary>
        [DispId(0x25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setEnabled([In] bool p_enabled);

        /// <summary>
        /// This is a separate entry from setEnabled, with its own DispId. It is not an alias of
        /// that member.
        /// </summary>
        [DispId(0x26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setDisabled([In] bool p_disabled);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x27)]
        void setWindowModified([In] bool p_windowModified);

        /// <summary>
        /// The decimal 40 equals 0x28. It fills the gap between 0x27 and 0x29, so the DispIds from
        /// 0x25 to 0x31 run without a hole.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p_windowTitle);

        /// <summary>
        /// The string is marshalled as a BSTR, the same as setWindowTitle.
        /// </summary>
        [DispId(0x29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);

        [DispId(0x2a)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setFocus();

        [DispId(0x2b)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void setVisible([In] bool p_visible);

        [DispId(0x2c)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void show();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x2d)]
        void hide();

        /// <summary>
        /// This is the only member on the interface that returns a value. The signature must keep
        /// the bool to match the dispatch entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x2e)]
        bool close();

        [DispId(0x2f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void raise();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x30)]
        void lower();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x31)]
        void showHelp();
    }

    /// <summary>
    /// The event source is named by a string, not a type. If the events interface is renamed or
    /// moved to another namespace, this string must change with it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("activepd9Lib.ICActivePd9Events\0\0")]
    [Guid("6F30FDFA-C235-476B-89ED-5768A1907A42")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl | TypeLibTypeFlags.FAggregatable)]
    [ComImport]
    public class CActivePd9Class : ICActivePd9, CActivePd9, ICActivePd9Events_Event
    {
        /// <summary>
        /// The order of the attributes makes no difference. What must stay the same as the
        /// interface declaration is each DispId and its signature.
        /// </summary>
        [DispId(0x25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void setEnabled([In] bool p_enabled);
        [DispId(0x26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void setDisabled([In] bool p_disabled);
        [DispId(0x27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void setWindowModified([In] bool p_windowModified);
        [DispId(40)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void setWindowTitle([In][MarshalAs(UnmanagedType.BStr)] string p_windowTitle);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x29)]
        public virtual extern void setStyleSheet([In][MarshalAs(UnmanagedType.BStr)] string p_styleSheet);
        [DispId(0x2a)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void setFocus();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x2b)]
        public virtual extern void setVisible([In] bool p_visible);
        [DispId(0x2c)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void show();
        [DispId(0x2d)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void hide();
        [DispId(0x2e)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern bool close();
        [DispId(0x2f)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void raise();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(0x30)]
        public virtual extern void lower();
        [DispId(0x31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void showHelp();
        public virtual extern event ICActivePd9Events_destroyed_1EventHandler destroyed_1;
        public virtual extern event ICActivePd9Events_customContextMenuRequestedEventHandler customContextMenuRequested;
    }

    [ComImport]
    [Guid("5F87A344-31BE-45C5-94E8-D71D33DBC874")]
    [CoClass(typeof(CActivePd9Class))]
    public interface CActivePd9 : ICActivePd9, ICActivePd9Events_Event
    {
    }

    [ComImport]
    [Guid("B0241E82-D649-437A-A1AB-BD3456242672")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ICActivePd9Events
    {
        /// <summary>
        /// Event DispIds belong to the events interface alone. They may repeat numbers used on
        /// ICActivePd9 without a clash.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void destroyed_1();

        /// <summary>
        /// QPoint arrives by value. Its field order and Pack = 4 layout must stay as declared so
        /// the two ints map onto the native point.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void customContextMenuRequested([In] QPoint p_pos);
    }

    [ComEventInterface(typeof(ICActivePd9Events), typeof(ICActivePd9Events_EventProvider))]
    [ComVisible(false)]
    public interface ICActivePd9Events_Event
    {
        event ICActivePd9Events_destroyed_1EventHandler destroyed_1;
        event ICActivePd9Events_customContextMenuRequestedEventHandler customContextMenuRequested;
    }

    /// <summary>
    /// This class is hidden in the type library. It exists only to receive calls from the control
    /// and forward them to managed delegates.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ICActivePd9Events_SinkHelper : ICActivePd9Events
    {
        /// <summary>
        /// The cookie starts at 0, and nothing in this class changes it.
        /// </summary>
        public int m_dwCookie;
        public ICActivePd9Events_destroyed_1EventHandler m_destroyed_1Delegate;
        public ICActivePd9Events_customContextMenuRequestedEventHandler m_customContextMenuRequestedDelegate;

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create a sink. Both
        /// delegates start as null.
        /// </summary>
        internal ICActivePd9Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_destroyed_1Delegate = null;
            m_customContextMenuRequestedDelegate = null;
        }

        // from ICActivePd9Events
        public void destroyed_1()
        {
            // If no handler is attached, the notification is dropped without error.
            if (m_destroyed_1Delegate != null) m_destroyed_1Delegate();
        }

        // from ICActivePd9Events
        public void customContextMenuRequested(QPoint p_pos)
        {
            // The point is handed to the handler unchanged. When no handler is attached, the call
            // does nothing.
            if (m_customContextMenuRequestedDelegate != null) m_customContextMenuRequestedDelegate(p_pos);
        }
    }

    /// <summary>
    /// The handler delegates are hidden from COM because they are used only on the managed side of
    /// the sink.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICActivePd9Events_destroyed_1EventHandler();

    [ComVisible(false)]
    public delegate void ICActivePd9Events_customContextMenuRequestedEventHandler(
        [In] QPoint p_pos);
}
