using System;

namespace Metcal
{
	public partial class RunTime
	{
		/// <summary>Starts with empty device tables and a fresh database state.</summary>
		private void Init()
		{
			Module1.dev_init();
			Module1.db_reset();
		}

		/// <summary>The window (HWND, as IntPtr) that owns the dialogs shown next.</summary>
		internal unsafe void setActiveWindowHandle(ValueType handle)
		{
			last_handle = handle is IntPtr hwnd ? (void*)hwnd : null;
		}
	}
}
