/*
 * Tracks objects in _clean_up_list and disposes each one that implements IDisposable when the
 * context is disposed; other entries are passed over. Dispose(false) frees nothing.
 */
using System;
using System.Collections.Generic;

namespace msclr.interop
{
	internal class context_node_base
	{
		public static bool _Needs_Context = true;

		public context_node_base()
		{
		}
	}

	internal class marshal_context : IDisposable
	{
		internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

		public marshal_context()
		{
		}

		private void DisposeCleanUpList()
		{
			foreach (object tracked in _clean_up_list)
			{
				IDisposable disposable = tracked as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeCleanUpList();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
