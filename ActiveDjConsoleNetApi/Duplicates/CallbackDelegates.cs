/*
 * Delegate signatures for console and keyboard events. Button and range events name the item as an
 * LPWStr wide string with its length, unmapped events carry raw MIDI fields, and each delegate
 * ends with an int nUserData.
 */
namespace ActiveDjConsoleNetApi
{
	using System.Runtime.InteropServices;

	// Callback functions signature (delegates)
	public delegate void CallbackMidiDjConsoleEventButtonReleased([MarshalAs(UnmanagedType.LPWStr)] string strButtonName, int nStringLength, int nTimeStamp, int nUserData);

	public delegate void CallbackMidiDjConsoleEventRangeMoved([MarshalAs(UnmanagedType.LPWStr)] string strRangeName, int nStringLength, short nValue, int nTimeStamp, int nUserData);

	public delegate void CallbackMidiDjConsoleEventUnmapped(short nMidiCommand, short nMidiChannel, short nMidiData1, short nMidiData2, int nTimeStamp, int nUserData);

	/// <summary>
	/// bPressed and bSimulated are declared int rather than bool, so handlers receive raw integers.
	/// </summary>
	public delegate void CallbackMidiKeyboardNotification(int hWndKeyboard, short nNote, int bPressed, int bSimulated, int nUserData);
}
