/*
 * Implements the event interface's two events on the provider by forwarding each add and remove to
 * its add_ and remove_ methods. Finalize, while holding a lock on the provider, unadvises each
 * sink helper's cookie and releases the connection point.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace activepd9Lib
{
internal sealed partial class ICActivePd9Events_EventProvider
{
	event ICActivePd9Events_destroyed_1EventHandler ICActivePd9Events_Event.destroyed_1
	{
		add { add_destroyed_1(value); }
		remove { remove_destroyed_1(value); }
	}

	event ICActivePd9Events_customContextMenuRequestedEventHandler ICActivePd9Events_Event.customContextMenuRequested
	{
		add { add_customContextMenuRequested(value); }
		remove { remove_customContextMenuRequested(value); }
	}

	public void Finalize()
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint != null)
			{
				foreach (ICActivePd9Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				}
				Marshal.ReleaseComObject(m_ConnectionPoint);
			}
		}
		catch (Exception)
		{
		}
		finally
		{
			Monitor.Exit(this);
		}
	}
}
}
