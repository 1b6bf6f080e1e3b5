/*
 * Bridges events from a COM connection point to .NET delegates. The connection point is looked up
 * lazily, through the container passed to the constructor. Each added handler gets its own sink
 * helper, which is advised on the connection point and keeps the cookie that Advise returns.
 * Removal finds the helper whose delegate equals the handler, unadvises it, and releases the
 * connection point once no helpers remain. Every add and remove locks on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace activepd9Lib
{
internal sealed partial class ICActivePd9Events_EventProvider : ICActivePd9Events_Event, IDisposable
{
	/// <summary>
	/// Set by casting the constructor argument, so an object that is not a connection point
	/// container fails there with InvalidCastException.
	/// </summary>
	private IConnectionPointContainer m_ConnectionPointContainer;

	/// <summary>
	/// Holds helpers for both event kinds in one list; it is null before the first add and after
	/// the last helper is removed.
	/// </summary>
	private ArrayList m_aEventSinkHelpers;

	private IConnectionPoint m_ConnectionPoint;

	private void Init()
	{
		Guid riid = typeof(ICActivePd9Events).GUID;
		// Runs when the connection point is null, so an add after the last removal looks it up
		// again and starts a fresh list.
		m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
		m_aEventSinkHelpers = new ArrayList();
	}

	public void add_destroyed_1(ICActivePd9Events_destroyed_1EventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			ICActivePd9Events_SinkHelper sinkHelper = new ICActivePd9Events_SinkHelper();
			// The cookie is written straight into the helper so that the remove methods can pass
			// it to Unadvise later.
			m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
			sinkHelper.m_destroyed_1Delegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	public void remove_destroyed_1(ICActivePd9Events_destroyed_1EventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				ICActivePd9Events_SinkHelper sinkHelper = (ICActivePd9Events_SinkHelper)m_aEventSinkHelpers[index];
				// Only the first matching helper is removed, so a handler added twice needs two
				// removes.
				if (sinkHelper.m_destroyed_1Delegate != null && sinkHelper.m_destroyed_1Delegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// count was read before RemoveAt, so 1 means the list is now empty. With one
					// helper of each event kind, count is 2 and the connection point stays.
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				if (++index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	public void add_customContextMenuRequested(ICActivePd9Events_customContextMenuRequestedEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_ConnectionPoint == null)
			{
				Init();
			}
			ICActivePd9Events_SinkHelper sinkHelper = new ICActivePd9Events_SinkHelper();
			m_ConnectionPoint.Advise(sinkHelper, out sinkHelper.m_dwCookie);
			sinkHelper.m_customContextMenuRequestedDelegate = handler;
			m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	public void remove_customContextMenuRequested(ICActivePd9Events_customContextMenuRequestedEventHandler handler)
	{
		Monitor.Enter(this);
		try
		{
			if (m_aEventSinkHelpers == null)
			{
				return;
			}
			int count = m_aEventSinkHelpers.Count;
			int index = 0;
			if (0 >= count)
			{
				return;
			}
			while (true)
			{
				ICActivePd9Events_SinkHelper sinkHelper = (ICActivePd9Events_SinkHelper)m_aEventSinkHelpers[index];
				if (sinkHelper.m_customContextMenuRequestedDelegate != null && sinkHelper.m_customContextMenuRequestedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(index);
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					if (count <= 1)
					{
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
				if (++index >= count)
				{
					break;
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}

	public ICActivePd9Events_EventProvider(object container)
	{
		m_ConnectionPointContainer = (IConnectionPointContainer)container;
	}

	public void Dispose()
	{
		// Runs Finalize directly, then stops the runtime from finalizing this object again.
		Finalize();
		GC.SuppressFinalize(this);
	}
}
}
