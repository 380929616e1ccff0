/*
 * Wraps unmanaged memory so disposal frees it with Marshal.FreeHGlobal. NativeUnicodeString copies
 * a managed string into a new unmanaged UTF-16 buffer and writes its address to the caller's
 * pointer. Disposal through either path of Dispose(bool) ends in the same free call.
 */
using System;
using System.Runtime.InteropServices;

namespace msclr.interop
{
	internal unsafe class NativeBuffer : context_node_base, IDisposable
	{
		private sbyte* _ptr;

		private void DisposeBuffer()
		{
			ReleaseBuffer();
		}

		/// <summary>
		/// Frees the native buffer.
		/// </summary>
		private void ReleaseBuffer()
		{
			Marshal.FreeHGlobal((IntPtr)_ptr);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeBuffer();
			}
			else
			{
				ReleaseBuffer();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal unsafe class NativeUnicodeString : context_node_base, IDisposable
	{
		private IntPtr _ip;

		public NativeUnicodeString(char** _to_object, string _from_object)
		{
			// A null string gives IntPtr.Zero, so the caller receives a null pointer and
			// FreeString skips the free.
			_ip = Marshal.StringToHGlobalUni(_from_object);
			*_to_object = (char*)_ip.ToPointer();
		}

		private void DisposeString()
		{
			FreeString();
		}

		private void FreeString()
		{
			if (_ip != IntPtr.Zero)
			{
				Marshal.FreeHGlobal(_ip);
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeString();
			}
			else
			{
				FreeString();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
