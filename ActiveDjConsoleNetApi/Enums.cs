/*
 * Numeric codes used by the COM-facing interfaces: item types, result codes, keyboard
 * orientations, info string selectors, built-in profile indexes and device configuration changes.
 * Every member has an explicit value, and djcWrapper passes several of them as plain short values,
 * so the numbers must stay as written.
 */
namespace ActiveDjConsoleNetApi
{
	public enum enumDjConsoleItemType
	{
		DJC_ITEM_TYPE_ALL = -1,
		DJC_ITEM_TYPE_BUTTON = 0,
		DJC_ITEM_TYPE_BUTTON_WITH_LED = 1,
		DJC_ITEM_TYPE_RANGE = 2,
		DJC_ITEM_TYPE_LED = 3,
		DJC_ITEM_TYPE_DISPLAY = 4
	};

	/// <summary>
	/// Zero means success and every failure is negative, so a test for below zero catches any
	/// error. -1 through -23 are contiguous, and the catch-all is -100.
	/// </summary>
	public enum enumDjcErrorCodes
	{
		ERR_DJC_NOERROR = 0,
		ERR_DJC_NOT_ENOUGH_MEMORY = -1,
		ERR_DJC_VALUE_OUT_OF_RANGE = -2,
		ERR_DJC_INVALID_FILE = -3,
		ERR_DJC_CANNOT_CREATE_FILE = -4,
		ERR_DJC_INVALID_MIDI_DEVICE = -5,
		ERR_DJC_INVALID_RANGE = -6,
		ERR_DJC_INVALID_KEYBOARD = -7,
		ERR_DJC_ALREADY_INITIALIZED = -8,
		ERR_DJC_DEVICE_CLOSED = -9,
		ERR_DJC_INVALID_EVENT = -10,
		ERR_DJC_BUFFER_TOO_SMALL = -11,
		ERR_DJC_DEVICE_ALREADY_ATTACHED = -12,
		ERR_DJC_NAME_ALREADY_AVAILABLE = -13,
		ERR_DJC_CMD_ALREADY_AVAILABLE = -14,
		ERR_DJC_INVALID_ITEM = -15,
		ERR_DJC_UNSUPPORTED_ITEM = -16,
		ERR_DJC_MISSING_ITEM_NAME = -17,
		ERR_DJC_INVALID_PROFILE_TYPE = -18,
		ERR_DJC_NO_DISPLAY = -19,
		ERR_DJC_INVALID_DISPLAY_SEGMENT = -20,
		ERR_DJC_INVALID_DISPLAY_CELL = -21,
		ERR_DJC_CONSOLE_NOT_CONNECTED = -22,
		ERR_DJC_INVALID_PROFILE = -23,
		ERR_DJC_GENERIC = -100
	};

	public enum enumDjcMidiKeyboardOrientations
	{
		MIDI_KEYBOARD_ORIENT_HORIZONTAL = 0,
		MIDI_KEYBOARD_ORIENT_VERTICAL_LEFT = 1,
		MIDI_KEYBOARD_ORIENT_VERTICAL_RIGHT = 2
	};

	public enum enumInfoStringType
	{
		INFO_STRING_TYPE_PRODUCT = 0,
		INFO_STRING_TYPE_VENDOR = 1,
		INFO_STRING_TYPE_VENDOR_PRODUCT = 2
	};

	/// <summary>
	/// Built-in profile indexes 0 to 2, taken by ProfileInternalLoad and ProfileInternalNameGet.
	/// </summary>
	public enum enumInternalProfiles
	{
		PROFILE_HERCULES_DJ_CONTROL_INSTINCT = 0,
		PROFILE_NUMARK_DJ2GO = 1,
		PROFILE_DENON_DN_HC4500 = 2
	};

	/// <summary>
	/// Each change is its own bit, so one value can report several changes: 5 is INPUT_ADDED (1)
	/// plus OUTPUT_ADDED (4), and 0 means none.
	/// </summary>
	public enum enumMidiDevicesConfigChanges
	{
		MIDI_CHANGE_NONE = 0,
		MIDI_CHANGE_INPUT_ADDED = 1,
		MIDI_CHANGE_INPUT_REMOVED = 2,
		MIDI_CHANGE_OUTPUT_ADDED = 4,
		MIDI_CHANGE_OUTPUT_REMOVED = 8
	};

	public enum enumProfileInfoStringType
	{
		PROF_INFO_STRING_DEVICE_NAME = 0,
		PROF_INFO_STRING_NAME = 1,
		PROF_INFO_STRING_DESCRIPTION = 2,
		PROF_INFO_STRING_AUTHOR = 3,
		PROF_INFO_STRING_URL = 4
	};

	public enum enumProfileItemInfoStringType
	{
		DJC_ITEM_STRING_DESCRIPTION = 0,
		DJC_ITEM_STRING_TAG = 1
	};
}
