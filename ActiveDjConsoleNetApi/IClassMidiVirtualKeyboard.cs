/*
 * Keyboard color settings with System.Drawing.Color fields, and the contract for an on-screen MIDI
 * keyboard. Create returns an IntPtr handle, and every other member takes an IntPtr as
 * hWndKeyboard to move, show, recolor, range, play or refresh the keyboard, or connect it to MIDI
 * devices by unique id.
 */
using System;
using System.Runtime.InteropServices;
namespace ActiveDjConsoleNetApi
{
	/// <summary>
	/// Has the same nine fields, in the same order, as the int-based
	/// MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL, but holds Color values.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct MIDI_VIRTUAL_KEYBOARD_SETTINGS
	{
		public System.Drawing.Color colorBackground;
		public System.Drawing.Color colorWhiteKeys;
		public System.Drawing.Color colorBlackKeys;
		public System.Drawing.Color colorWhiteKeysBorders;
		public System.Drawing.Color colorBlackKeysBorders;
		public System.Drawing.Color colorWhiteKeysPressed;
		public System.Drawing.Color colorBlackKeysPressed;
		public System.Drawing.Color colorWhiteKeysPressedBorders;
		public System.Drawing.Color colorBlackKeysPressedBorders;
	};

	[Guid("87AD12D5-5F8B-46F6-AB3D-6A78A9F7F197")]
	[ComVisible(true)]
	interface IClassMidiVirtualKeyboard
	{
		/// <summary>
		/// Takes nLeft and nTop where djcWrapper's MidiKeyboardCreate takes dwX and dwY. It also
		/// takes an enumDjcMidiKeyboardOrientations value instead of a short.
		/// </summary>
		IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, short nLowNote, short nHighNote, bool bSendEventNotif, enumDjcMidiKeyboardOrientations nOrientation);
		enumDjcErrorCodes Destroy(IntPtr hWndKeyboard);
		/// <summary>
		/// Get fills a ref struct, while GraphicalSettingsSet takes the struct by value.
		/// </summary>
		enumDjcErrorCodes GraphicalSettingsGet(IntPtr hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS settings);
		enumDjcErrorCodes GraphicalSettingsSet(IntPtr hWndKeyboard, MIDI_VIRTUAL_KEYBOARD_SETTINGS settings);
		enumDjcErrorCodes MidiInputConnect(IntPtr hWndKeyboard, short nDeviceUniqueId);
		/// <summary>
		/// Takes only the keyboard handle, like MidiOutputDisconnect, whereas the connect calls
		/// also name a device id.
		/// </summary>
		enumDjcErrorCodes MidiInputDisconnect(IntPtr hWndKeyboard);
		enumDjcErrorCodes MidiOutputConnect(IntPtr hWndKeyboard, short nDeviceUniqueId);
		enumDjcErrorCodes MidiOutputDisconnect(IntPtr hWndKeyboard);
		enumDjcErrorCodes Move(IntPtr hWndKeyboard, int nLeft, int nTop, int nWidth, int nHeight);
		enumDjcErrorCodes Note(IntPtr hWndKeyboard, short nNote, short nVelocity);
		enumDjcErrorCodes RangeSet(IntPtr hWndKeyboard, short nLowNote, short nHighNote);
		enumDjcErrorCodes Refresh(IntPtr hWndKeyboard);
		enumDjcErrorCodes Show(IntPtr hWndKeyboard, bool bShow);
	}
}
