/*
 * Declares a COM event interface reached through IDispatch, whose twelve callbacks cover data
 * received and buffer overruns on channels 0, 5, 6, 7 and 9, plus progress and text messages. The
 * twelve delegates each copy one callback's signature, so a .NET event can hand on the same
 * arguments.
 */
namespace TormeDor { 
	using System.Runtime.InteropServices;

	/// <summary>
	/// ComImport with this GUID binds the interface to an existing COM type, and callers reach each
	/// method by its DispId, not by its place in the declaration.
	/// </summary>
	[ComImport]
	[Guid("F1933966-74B0-11D3-8A13-00403393B236")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _DSyleRoEvents { 
		[DispId(1)]
		void OnReceiveChannel5();

		[DispId(2)]
		void OnReceiveChannel6();

		[DispId(3)]
		void OnReceiveChannel7();

		[DispId(4)]
		void OnReceiveChannel9();

		[DispId(5)]
		void OnBufferOverrunChannel5();

		[DispId(6)]
		void OnBufferOverrunChannel6();

		[DispId(7)]
		void OnBufferOverrunChannel7();

		[DispId(8)]
		void OnBufferOverrunChannel9();

		/// <summary>
		/// Channel 0 takes DispIds 9 and 10, after channels 5 to 9, so renumbering would send
		/// events to the wrong handler.
		/// </summary>
		[DispId(9)]
		void OnReceiveChannel0();

		[DispId(10)]
		void OnBufferOverrunChannel0();

		/// <summary>
		/// Description is marshalled from a BSTR, and Percentage is a 16-bit short.
		/// </summary>
		[DispId(11)]
		void OnProgress([In, MarshalAs(UnmanagedType.BStr)] string Description, [In] short Percentage);

		[DispId(12)]
		void OnMessage([In, MarshalAs(UnmanagedType.BStr)] string Message);
	}

	/// <summary>
	/// ComVisible(false) keeps these delegates out of COM type export.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnBufferOverrunChannel0EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnBufferOverrunChannel5EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnBufferOverrunChannel6EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnBufferOverrunChannel7EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnBufferOverrunChannel9EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnMessageEventHandler([MarshalAs(UnmanagedType.BStr), In] string Message);

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnProgressEventHandler([MarshalAs(UnmanagedType.BStr), In] string Description, [In] short Percentage);

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnReceiveChannel0EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnReceiveChannel5EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnReceiveChannel6EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnReceiveChannel7EventHandler();

	[ComVisible(false)]
	public delegate void _DSyleRoEvents_OnReceiveChannel9EventHandler();
}
