/*
 * Contract for the top-level object: Init and Dispose, getters for the control version, engine
 * version and title, a LastError property typed as enumDjcErrorCodes, and nine callback setters.
 * Unlike djcWrapper's setters, none of them takes a control handle; only the raw and short message
 * setters name a device id.
 */
using System.Runtime.InteropServices;

namespace ActiveDjConsoleNetApi
{
	/// <summary>
	/// The Guid fixes this interface's identifier for COM interop.
	/// </summary>
	[Guid("C7ECCEE6-1254-46DA-9DD0-940D5C025B8D")]
	[ComVisible(true)]
	interface IActiveDjConsoleNetApiObj
	{
		enumDjcErrorCodes CallbackMidiDevicesConfigChangedSet(CallbackMidiDevicesConfigChanged function, int nUserData);
		enumDjcErrorCodes CallbackMidiDevicesEventRawReceivedSet(short nDeviceUniqueId, CallbackMidiDevicesEventRawReceived function, int nUserData);
		enumDjcErrorCodes CallbackMidiDevicesEventShortReceivedSet(short nDeviceUniqueId, CallbackMidiDevicesEventShortReceived function, int nUserData);
		enumDjcErrorCodes CallbackMidiDevicesOpenRemovedSet(CallbackMidiDevicesOpenRemoved function, int nUserData);
		enumDjcErrorCodes CallbackMidiDjConsoleEventButtonPressedSet(CallbackMidiDjConsoleEventButtonPressed function, int nUserData);
		enumDjcErrorCodes CallbackMidiDjConsoleEventButtonReleasedSet(CallbackMidiDjConsoleEventButtonReleased function, int nUserData);
		enumDjcErrorCodes CallbackMidiDjConsoleEventRangeMovedSet(CallbackMidiDjConsoleEventRangeMoved function, int nUserData);
		enumDjcErrorCodes CallbackMidiDjConsoleEventUnmappedSet(CallbackMidiDjConsoleEventUnmapped function, int nUserData);
		enumDjcErrorCodes CallbackMidiKeyboardNotificationSet(CallbackMidiKeyboardNotification function, int nUserData);
		void Dispose();
		string GetControlVersion();
		string GetControlTitle();
		string GetEngineVersion();
		enumDjcErrorCodes Init();
		enumDjcErrorCodes LastError { get;}
	}
}
