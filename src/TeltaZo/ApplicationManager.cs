using System;

namespace TeltaZo
{
	/// <summary>
	/// Holds the application services (wait cursor, message box) that library code uses; App's
	/// static constructor sets the WinForms one.
	/// </summary>
	public static class ApplicationManager
	{
		public static ApplicationBase Application { get; set; }

		public abstract class ApplicationBase
		{
			/// <summary>
			/// Shows a wait indication until the returned object is disposed.
			/// </summary>
			public abstract IDisposable Wait();

			public abstract void Show(string message);
		}
	}
}
