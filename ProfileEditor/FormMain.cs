/*
 * Runs the main window of a MIDI DJ console profile editor on top of the engine object in
 * m_djConsole. On load it starts the engine, registers its callbacks and lists the MIDI devices;
 * it then connects a chosen input and output pair and loads, edits and saves the profile whose
 * items appear in ListItems. Engine callbacks are marshalled to the UI thread. They go to the item
 * dialog while m_bDetectionMode is set around its ShowDialog, and to the input test form
 * otherwise. The unsaved-changes flag lives on the shared FormItem instance, while m_bCancelUnload
 * carries a save's outcome back to New, disconnect and closing. TimerUserInterface polls the
 * selection, the profile name and the connection to enable controls, and Timer1 moves a
 * device-change prompt out of a callback.
 */
using System;
using System.Windows.Forms;

namespace ProfileEditor
{
public partial class FormMain : System.Windows.Forms.Form
{

	/// <summary>
	/// Output device id written by MidiDevices.Open and rewritten by every IsConnected call through
	/// its ref argument; ConnectConsole passes it to Close on disconnect.
	/// </summary>
	public short m_nIdOutputDevice;
	/// <summary>
	/// Input device id, filled the same way as m_nIdOutputDevice and closed together with it.
	/// </summary>
	public short m_nIdInputDevice;
	/// <summary>
	/// True only while FormItem is shown modally for an add or an edit; it sends unmapped MIDI
	/// events to that dialog instead of to the input test form.
	/// </summary>
	public bool m_bDetectionMode;

	/// <summary>
	/// Only builds the controls; the engine is not initialised until FormMain_Load, so nothing here
	/// may call into m_djConsole.
	/// </summary>
	public FormMain()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Must run after m_djConsole.Init(), as FormMain_Load does. Each delegate is stored in a field
	/// before it is handed to the engine, so the form holds a reference to every registered
	/// callback for as long as it lives. Every callback is registered with 0 as its user data.
	/// </summary>
	void PredisposeCallbacks()
	{

		addrCallbackMidiDevicesConfigChanged = MidiDevicesConfigChangedCallback;
		m_djConsole.CallbackMidiDevicesConfigChangedSet(addrCallbackMidiDevicesConfigChanged, 0);
		addrCallbackMidiDevicesOpenRemoved = MidiDevicesOpenRemovedCallback;
		m_djConsole.CallbackMidiDevicesOpenRemovedSet(addrCallbackMidiDevicesOpenRemoved, 0);
		addrCallbackMidiDjConsoleEventUnmapped = MidiDjConsoleEventUnmappedCallback;
		m_djConsole.CallbackMidiDjConsoleEventUnmappedSet(addrCallbackMidiDjConsoleEventUnmapped, 0);
		addrCallbackMidiDjConsoleEventButtonPressed = MidiDjConsoleEventButtonPressedCallback;
		m_djConsole.CallbackMidiDjConsoleEventButtonPressedSet(addrCallbackMidiDjConsoleEventButtonPressed, 0);
		addrCallbackMidiDjConsoleEventButtonReleased = MidiDjConsoleEventButtonReleasedCallback;
		m_djConsole.CallbackMidiDjConsoleEventButtonReleasedSet(addrCallbackMidiDjConsoleEventButtonReleased, 0);
		addrCallbackMidiDjConsoleEventRangeMoved = MidiDjConsoleEventRangeMovedCallback;
		m_djConsole.CallbackMidiDjConsoleEventRangeMovedSet(addrCallbackMidiDjConsoleEventRangeMoved, 0);
	}

	/// <summary>
	/// One field per registered engine callback, assigned only by PredisposeCallbacks.
	/// </summary>
	ActiveDjConsoleNetApi.CallbackMidiDevicesConfigChanged addrCallbackMidiDevicesConfigChanged;
	ActiveDjConsoleNetApi.CallbackMidiDevicesOpenRemoved addrCallbackMidiDevicesOpenRemoved;
	ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventUnmapped addrCallbackMidiDjConsoleEventUnmapped;
	ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventButtonPressed addrCallbackMidiDjConsoleEventButtonPressed;
	ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventButtonReleased addrCallbackMidiDjConsoleEventButtonReleased;
	ActiveDjConsoleNetApi.CallbackMidiDjConsoleEventRangeMoved addrCallbackMidiDjConsoleEventRangeMoved;

	/// <summary>
	/// Each delegate type below repeats its callback's signature so that Invoke can call the same
	/// method again on the form's thread.
	/// </summary>
	delegate void ConfigChangedCallbackDelegate(ActiveDjConsoleNetApi.enumMidiDevicesConfigChanges nChangeType, int nUserData);

	/// <summary>
	/// The engine may call in on another thread. InvokeRequired then re-enters this method on the
	/// UI thread through Invoke, which waits until it finishes. Only Timer1 is enabled here, so the
	/// question to the user is asked from Timer1_Tick after the callback has returned. Several
	/// changes arriving within Timer1's 50 ms interval set the same flag and lead to a single
	/// prompt.
	/// </summary>
	void MidiDevicesConfigChangedCallback(ActiveDjConsoleNetApi.enumMidiDevicesConfigChanges nChangeType, int nUserData)
	{
		if (InvokeRequired) {
			var deleg = new ConfigChangedCallbackDelegate(MidiDevicesConfigChangedCallback);
			Invoke(deleg, nChangeType, nUserData);
		} else {
			Timer1.Enabled = true;
		}

	}

	delegate void OpenRemovedDelegate(short nDisconnectedInputDevice, short nDisconnectedOutputDevice, int nUserData);

	/// <summary>
	/// Only writes the product name of each removed device to the console. A zero id means no
	/// device was removed in that direction, so a single call may report an input, an output or
	/// both.
	/// </summary>
	void MidiDevicesOpenRemovedCallback(short nDisconnectedInputDevice, short nDisconnectedOutputDevice, int nUserData)
	{
		if (InvokeRequired) {
			var deleg = new OpenRemovedDelegate(MidiDevicesOpenRemovedCallback);
			Invoke(deleg, nDisconnectedInputDevice, nDisconnectedOutputDevice, nUserData);
		} else {
			int nVendorId = 0;
			int nProductId = 0;


			if (nDisconnectedInputDevice != 0) {
				Console.WriteLine("Input MIDI device removed: " + m_djConsole.MidiDevices.InfoGetByUniqueId(true, nDisconnectedInputDevice, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId));
			}
			if (nDisconnectedOutputDevice != 0) {
				Console.WriteLine("Output MIDI device removed: " + m_djConsole.MidiDevices.InfoGetByUniqueId(false, nDisconnectedOutputDevice, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId));
			}
		}
	}

	delegate void EventUnmappedDelegate(short nMidiCommand, short nMidiChannel, short nMidiData1, short nMidiData2, int nTimeStamp, int nUserData);

	/// <summary>
	/// In detection mode the raw command, channel and two data values go to FormItem so it can fill
	/// in the item being edited. Otherwise they go to the input test form together with the
	/// timestamp, whether or not that dialog is open.
	/// </summary>
	void MidiDjConsoleEventUnmappedCallback(short nMidiCommand, short nMidiChannel, short nMidiData1, short nMidiData2, int nTimeStamp, int nUserData)
	{
		if (InvokeRequired) {
			var deleg = new EventUnmappedDelegate(MidiDjConsoleEventUnmappedCallback);
			Invoke(deleg, nMidiCommand, nMidiChannel, nMidiData1, nMidiData2, nTimeStamp, nUserData);
		} else {
			if (m_bDetectionMode) {
				m_frmItem.ManageMidiEvent(nMidiCommand, nMidiChannel, nMidiData1, nMidiData2);
			} else {
				m_frmTestInput.ManageDjConsoleEvent("Unmapped event", "", nMidiCommand, nMidiChannel, nMidiData1, nMidiData2, nTimeStamp);
			}
		}
	}

	delegate void EventButtonPressedDelegate(string strButtonName, int nStringLength, int nTimeStamp, int nUserData);

	/// <summary>
	/// Mapped button events carry the item name instead of MIDI bytes, so the test form receives
	/// zeros for command, channel and both data values. The string length and the user data are not
	/// forwarded.
	/// </summary>
	void MidiDjConsoleEventButtonPressedCallback(string strButtonName, int nStringLength, int nTimeStamp, int nUserData)
	{
		if (InvokeRequired) {
			var deleg = new EventButtonPressedDelegate(MidiDjConsoleEventButtonPressedCallback);
			Invoke(deleg, strButtonName, nStringLength, nTimeStamp, nUserData);
		} else {
			m_frmTestInput.ManageDjConsoleEvent("Button pressed", strButtonName, 0, 0, 0, 0, nTimeStamp);
		}
	}

	delegate void EventButtonReleasedDelegate(string strButtonName, int nStringLength, int nTimeStamp, int nUserData);

	/// <summary>
	/// Same routing as the pressed callback, with a different event label.
	/// </summary>
	void MidiDjConsoleEventButtonReleasedCallback(string strButtonName, int nStringLength, int nTimeStamp, int nUserData)
	{
		if (InvokeRequired) {
			var deleg = new EventButtonReleasedDelegate(MidiDjConsoleEventButtonReleasedCallback);
			Invoke(deleg, strButtonName, nStringLength, nTimeStamp, nUserData);
		} else {
			m_frmTestInput.ManageDjConsoleEvent("Button released", strButtonName, 0, 0, 0, 0, nTimeStamp);
		}
	}

	delegate void EventRangeMovedDelegate(string strRangeName, int nStringLength, short nValue, int nTimeStamp, int nUserData);

	/// <summary>
	/// The range value is passed in the second data slot, and the other MIDI fields are zero.
	/// </summary>
	void MidiDjConsoleEventRangeMovedCallback(string strRangeName, int nStringLength, short nValue, int nTimeStamp, int nUserData)
	{
		if (InvokeRequired) {
			var deleg = new EventRangeMovedDelegate(MidiDjConsoleEventRangeMovedCallback);
			Invoke(deleg, strRangeName, nStringLength, nValue, nTimeStamp, nUserData);
		} else {
			m_frmTestInput.ManageDjConsoleEvent("Range control moved", strRangeName, 0, 0, 0, nValue, nTimeStamp);
		}
	}


	/// <summary>
	/// The single engine instance. Every child form receives it through its m_djConsole field
	/// before ShowDialog, so all of them work on the same profile and devices.
	/// </summary>
	private ActiveDjConsoleNetApi.ActiveDjConsoleNetApi m_djConsole = new ActiveDjConsoleNetApi.ActiveDjConsoleNetApi();
	/// <summary>
	/// One FormItem is reused for every add and edit. Its m_bItemAddedOrModified also serves as the
	/// profile's unsaved-changes flag, which this form sets and clears as well. It is disposed in
	/// FormMain_FormClosing.
	/// </summary>
	private FormItem m_frmItem = new FormItem();
	/// <summary>
	/// Created together with the form because the event callbacks forward to it even before it is
	/// first shown.
	/// </summary>
	private FormTestInput m_frmTestInput = new FormTestInput();
	/// <summary>
	/// Path of the file last loaded or saved. An empty string makes mnuProfileSave_Click go through
	/// Save As to ask for a path.
	/// </summary>
	private string m_strProfilePathname = "";
	/// <summary>
	/// Set by the save handlers when a save did not complete; each caller reads it and clears it.
	/// </summary>
	private bool m_bCancelUnload;

	/// <summary>
	/// Clears the engine's profile, the three header text boxes and the list, and marks the profile
	/// as unchanged. Clearing the pathname makes the next Save ask for a file.
	/// </summary>
	void EraseProfile()
	{
		m_djConsole.MidiDjConsole.ProfileReset();
		TextProfileName.Text = "";
		TextDescription.Text = "";
		TextProfileAuthor.Text = "";
		ListItems.Items.Clear();
		m_frmItem.m_bItemAddedOrModified = false;
		m_strProfilePathname = "";
	}

	/// <summary>
	/// Returns true on success. On connect it opens the input and then the output at the combo
	/// positions, writing their ids into the two fields, and it requires the two product names to
	/// be equal before handing the ids to the engine. On disconnect it always returns true.
	/// </summary>
	bool ConnectConsole(bool bConnect)
	{
		string strDeviceNameIn = null;
		string strDeviceNameOut = null;
		int nVendorId = 0;
		int nProductId = 0;


		if (bConnect) {
			//Open the selected input and output MIDI devices
			if (m_djConsole.MidiDevices.Open(true, ComboMidiInputs.SelectedIndex, ref m_nIdInputDevice) != ActiveDjConsoleNetApi.enumDjcErrorCodes.ERR_DJC_NOERROR) {
				return false;
			}
			if (m_djConsole.MidiDevices.Open(false, ComboMidiOutputs.SelectedIndex, ref m_nIdOutputDevice) != ActiveDjConsoleNetApi.enumDjcErrorCodes.ERR_DJC_NOERROR) {
				return false;
			}
			strDeviceNameIn = m_djConsole.MidiDevices.InfoGet(true, ComboMidiInputs.SelectedIndex, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId);
			strDeviceNameOut = m_djConsole.MidiDevices.InfoGet(false, ComboMidiOutputs.SelectedIndex, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId);
			// The input and output are paired only when their product name strings are equal, for
			// example "X" and "X"; on a mismatch both devices opened above are closed before
			// returning false.
			if (strDeviceNameIn != strDeviceNameOut) {
				System.Windows.Forms.MessageBox.Show("The name of the selected input device doesn't match the name of the selected output device: cannot safely complete connection.");
				m_djConsole.MidiDevices.Close(m_nIdInputDevice);
				m_djConsole.MidiDevices.Close(m_nIdOutputDevice);
				return false;
			}
			//Connect the selected MIDI devices to the DJ Console engine
			if (m_djConsole.MidiDjConsole.Connect(m_nIdInputDevice, m_nIdOutputDevice) != ActiveDjConsoleNetApi.enumDjcErrorCodes.ERR_DJC_NOERROR) {
				return false;
			}
		} else {
			// The engine is disconnected before the two devices are closed, the reverse of the
			// order used to connect.
			m_djConsole.MidiDjConsole.Disconnect();
			m_djConsole.MidiDevices.Close(m_nIdInputDevice);
			m_djConsole.MidiDevices.Close(m_nIdOutputDevice);
		}
		return true;
	}

	/// <summary>
	/// Refills both combos from the engine. A combo position equals the enumeration index that
	/// ConnectConsole later passes to Open and InfoGet. When a direction has no devices, its combo
	/// is disabled and shows "None available", and no entry is selected.
	/// </summary>
	void EnumMidiDevices()
	{
		ComboMidiInputs.Items.Clear();
		ComboMidiOutputs.Items.Clear();

		string strEnumeratedDeviceName = null;
		int nVendorId = 0;
		int nProductId = 0;
		int nEnumeratedDevices = 0;
		short nEnumeratedDevicesIndex = 0;

		//Add all input devices to the correspondig combo box
		m_djConsole.MidiDevices.CountGet(true, ref nEnumeratedDevices);
		for (nEnumeratedDevicesIndex = 0; nEnumeratedDevicesIndex < nEnumeratedDevices; nEnumeratedDevicesIndex++) {
			strEnumeratedDeviceName = m_djConsole.MidiDevices.InfoGet(true, nEnumeratedDevicesIndex, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId);
			ComboMidiInputs.Items.Add(strEnumeratedDeviceName);
		}
		if (nEnumeratedDevices > 0) {
			ComboMidiInputs.Enabled = true;
			ComboMidiInputs.SelectedIndex = 0;
		} else {
			ComboMidiInputs.Enabled = false;
			ComboMidiInputs.Items.Add("None available");
		}

		//Add all output devices to the correspondig combo box
		m_djConsole.MidiDevices.CountGet(false, ref nEnumeratedDevices);
		// nEnumeratedDevices is reused: the second CountGet overwrites the input count, so this
		// loop and the test below see only outputs.
		for (nEnumeratedDevicesIndex = 0; nEnumeratedDevicesIndex < nEnumeratedDevices; nEnumeratedDevicesIndex++) {
			strEnumeratedDeviceName = m_djConsole.MidiDevices.InfoGet(false, nEnumeratedDevicesIndex, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nVendorId, ref nProductId);
			ComboMidiOutputs.Items.Add(strEnumeratedDeviceName);
		}
		if (nEnumeratedDevices > 0) {
			ComboMidiOutputs.Enabled = true;
			ComboMidiOutputs.SelectedIndex = 0;
		} else {
			ComboMidiOutputs.Enabled = false;
			ComboMidiOutputs.Items.Add("None available");
		}
	}

	/// <summary>
	/// The list position equals the engine's typed index, which the edit and remove handlers read
	/// back from SelectedIndex. An entry looks like "0 - name - description"; with no items of this
	/// type the list stays empty.
	/// </summary>
	void DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType nType)
	{
		ListItems.Items.Clear();

		int nTypedItemsCount = 0;

		m_djConsole.MidiDjConsole.ProfileTypedItemCountGet(nType, ref nTypedItemsCount);
		if (nTypedItemsCount == 0) {
			return;
		}
		//Add typed items to the correspondig list box
		for (int nTypedItemsIndex = 0; nTypedItemsIndex < nTypedItemsCount; nTypedItemsIndex++) {
			string strItemName = m_djConsole.MidiDjConsole.ProfileTypedItemNameGet(nType, nTypedItemsIndex);
			// The description is fetched by item name, not by index.
			string strItemDescription = m_djConsole.MidiDjConsole.ProfileItemInfoStringGet(strItemName, ActiveDjConsoleNetApi.enumProfileItemInfoStringType.DJC_ITEM_STRING_DESCRIPTION);
			string strListBoxEntry = nTypedItemsIndex + " - " + strItemName + " - " + strItemDescription;
			ListItems.Items.Add(strListBoxEntry);
		}
	}

	/// <summary>
	/// Shows the list for the given type. Checking a radio button raises its CheckedChanged, which
	/// fills the list; when it is already checked no event fires, so the list is filled directly.
	/// Any other type, DJC_ITEM_TYPE_ALL included, falls back to all types.
	/// </summary>
	void UpdateItemsList(ActiveDjConsoleNetApi.enumDjConsoleItemType nType)
	{
		switch (nType) {
			case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON:
				if (OptionButtons.Checked) {
					DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON);
				} else {
					OptionButtons.Checked = true;
				}
				break;
			case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED:
				if (OptionButtonsWithLed.Checked) {
					DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED);
				} else {
					OptionButtonsWithLed.Checked = true;
				}
				break;
			case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE:
				if (OptionRangeControls.Checked) {
					DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE);
				} else {
					OptionRangeControls.Checked = true;
				}
				break;
			case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED:
				if (OptionLeds.Checked) {
					DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED);
				} else {
					OptionLeds.Checked = true;
				}
				break;
			case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY:
				if (OptionDisplay.Checked) {
					DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY);
				} else {
					OptionDisplay.Checked = true;
				}
				break;
			default:
				if (OptionAllTypes.Checked) {
					// Called directly because the handler ignores its sender and arguments; this
					// refreshes a list that is already on the all-types view.
					OptionAllTypes_CheckedChanged(OptionAllTypes, new System.EventArgs());
				} else {
					OptionAllTypes.Checked = true;
				}
				break;
		}

	}

	/// <summary>
	/// The order matters: Init must come before callback registration and device enumeration,
	/// because both use the engine. With detection mode off, unmapped events go to the input test
	/// form.
	/// </summary>
	private void FormMain_Load(System.Object sender, System.EventArgs e)
	{

		//Engine initialization
		m_djConsole.Init();
		//Register callbacks required by the profile editor
		PredisposeCallbacks();
		//Enumerate and show available MIDI devices
		EnumMidiDevices();
		//Reset operation mode
		m_bDetectionMode = false;
	}

	/// <summary>
	/// Answering No still exits; only a cancelled or failed save keeps the form open. The engine
	/// is disposed last, after any save has used it.
	/// </summary>
	private void FormMain_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
	{
		// Save profile before exit
		if (m_frmItem.m_bItemAddedOrModified) {
			// Asked only when the shared flag shows unsaved changes.
			DialogResult result = System.Windows.Forms.MessageBox.Show("The current profile has been modified without being saved: do you want to save it now?", "", MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes) {
				mnuProfileSave_Click(mnuProfileSave, new System.EventArgs());
				//If user pressed the Cancel button during the save operation abort exit operation
				if (m_bCancelUnload) {
					// Cleared here as well, so the flag is false whenever no save is in progress.
					m_bCancelUnload = false;
					e.Cancel = true;
					return;
				}
			}
		}
		// Disposed now: finalized at exit, a dialog that owns message boxes lays itself out with
		// fonts that Mono may have finalized first.
		m_frmItem.Dispose();
		//Engine termination
		m_djConsole.Dispose();
	}

	/// <summary>
	/// Lists every item in profile order with a type label, for example "3 - name - RANGE CONTROL -
	/// description". The leading number is the position among all items, which the edit and remove
	/// handlers pass back to ProfileItemNameGet. nType starts as DJC_ITEM_TYPE_ALL, so a type that
	/// matches no case gets an empty label.
	/// </summary>
	private void OptionAllTypes_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		ListItems.Items.Clear();

		int nItemsCount = 0;
		m_djConsole.MidiDjConsole.ProfileItemCountGet(ref nItemsCount);
		if (nItemsCount == 0) {
			return;
		}
		//Add all items to the correspondig list box
		for (int nItemsIndex = 0; nItemsIndex < nItemsCount; nItemsIndex++) {
			string strItemName = m_djConsole.MidiDjConsole.ProfileItemNameGet(nItemsIndex);
			var nType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_ALL;
			m_djConsole.MidiDjConsole.ProfileItemTypeGet(strItemName, ref nType);
			string strItemType = "";
			switch (nType) {
				case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON:
					strItemType = "BUTTON CONTROL";
					break;
				case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED:
					strItemType = "BUTTON CONTROL WITH LED";
					break;
				case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE:
					strItemType = "RANGE CONTROL";
					break;
				case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED:
					strItemType = "LED CONTROL";
					break;
				case ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY:
					strItemType = "DISPLAY ELEMENT CONTROL";
					break;
			}
			string strItemDescription = m_djConsole.MidiDjConsole.ProfileItemInfoStringGet(strItemName, ActiveDjConsoleNetApi.enumProfileItemInfoStringType.DJC_ITEM_STRING_DESCRIPTION);
			string strListBoxEntry = nItemsIndex + " - " + strItemName + " - " + strItemType + " - " + strItemDescription;
			ListItems.Items.Add(strListBoxEntry);
		}
	}

	/// <summary>
	/// Runs when the button is unchecked as well as when it is checked. It does not test Checked,
	/// so it redraws the list for its own type either way; the other single-type handlers below
	/// follow the same pattern.
	/// </summary>
	private void OptionButtons_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON);
	}

	private void OptionButtonsWithLed_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED);
	}

	private void OptionRangeControls_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE);
	}

	private void OptionLeds_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED);
	}

	private void OptionDisplay_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		DisplayProfileTypedItems(ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY);
	}

	/// <summary>
	/// A failed connect sets the box back to Unchecked, which raises this handler again and runs
	/// the disconnect branch. The same happens when TimerUserInterface_Tick unchecks the box after
	/// the engine reports no connection.
	/// </summary>
	private void CheckConnect_CheckedChanged(System.Object sender, System.EventArgs e)
	{
		if (CheckConnect.CheckState == CheckState.Checked) {
			if (!ConnectConsole(true)) {
				CheckConnect.CheckState = CheckState.Unchecked;
				System.Windows.Forms.MessageBox.Show("Failure opening the DJ console I/O");
			} else {
				CheckConnect.Text = "Disconnect DJ Console";
			}
		} else {
			// Disconnecting discards the profile from memory, so unsaved changes are offered for
			// saving first; answering No goes straight on to disconnect.
			if (m_frmItem.m_bItemAddedOrModified) {
				DialogResult result = System.Windows.Forms.MessageBox.Show("By disconnecting the DJ console, the current profile settings will be discarded from memory. You have unsaved changes inside the current profile: do you want to save modifications?", string.Empty, MessageBoxButtons.YesNo);
				if (result == DialogResult.Yes) {
					mnuProfileSave_Click(mnuProfileSave, new System.EventArgs());
					//If user pressed the Cancel button during the save operation abort disconnecting operation
					if (m_bCancelUnload) {
						// Setting the box back to Checked raises this handler again, which runs
						// the connect branch and opens the devices anew.
						CheckConnect.CheckState = CheckState.Checked;
						m_bCancelUnload = false;
						return;
					}
				}
			}
			ConnectConsole(false);
			CheckConnect.Text = "Connect DJ Console";
		}
	}

	/// <summary>
	/// Without a connection the user is only warned, and the dialog still opens. Detection mode is
	/// on and mapped events are off only while the dialog is modal. An empty m_strItemName tells
	/// FormItem to create a new item. Afterwards the list switches to the type recorded in
	/// m_nItemAddedType.
	/// </summary>
	private void CommandAddItem_Click(System.Object sender, System.EventArgs e)
	{
		// IsConnected also refreshes both device id fields through its ref arguments.
		if (!m_djConsole.MidiDjConsole.IsConnected(ref m_nIdInputDevice, ref m_nIdOutputDevice)) {
			System.Windows.Forms.MessageBox.Show("No DJ Console is currently connected: in this situation you will have to enter MIDI values manually");
		}
		m_bDetectionMode = true;
		//Disable output MIDI messages
		m_djConsole.MidiDjConsole.EnableMappedEvents(false);
		//Open the item properties form
		m_frmItem.m_strItemName = "";
		m_frmItem.m_djConsole = m_djConsole;
		m_frmItem.ShowDialog();
		m_bDetectionMode = false;
		//Enable output MIDI messages
		m_djConsole.MidiDjConsole.EnableMappedEvents(true);
		// This is the shared unsaved flag, so it may still be true from earlier changes and
		// refresh the list even when nothing was added now.
		if (m_frmItem.m_bItemAddedOrModified) {
			//Update lists
			UpdateItemsList(m_frmItem.m_nItemAddedType);
		}
	}

	/// <summary>
	/// Editing from the button, the menu or a double-click follows the same path.
	/// </summary>
	private void CommandEditItem_Click(System.Object sender, System.EventArgs e)
	{
		ListItems_DoubleClick(ListItems, new System.EventArgs());
	}

	/// <summary>
	/// The item type comes from the checked filter button. With All types, or with no filter
	/// checked, SelectedIndex is a position among all items; otherwise it is a position within that
	/// type, for example LED row 1 leads to ProfileTypedItemNameGet(LED, 1).
	/// TimerUserInterface_Tick enables this button and its menu item only while a row is selected.
	/// </summary>
	private void CommandRemoveItem_Click(System.Object sender, System.EventArgs e)
	{
		ActiveDjConsoleNetApi.enumDjConsoleItemType nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON;

		if (OptionButtons.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON;
		} else if (OptionButtonsWithLed.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED;
		} else if (OptionRangeControls.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE;
		} else if (OptionLeds.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED;
		} else if (OptionDisplay.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY;
		} else {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_ALL;
		}
		//Get item name
		string strItemName = null;
		if (nItemType != ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_ALL) {
			strItemName = m_djConsole.MidiDjConsole.ProfileTypedItemNameGet(nItemType, ListItems.SelectedIndex);
		} else {
			strItemName = m_djConsole.MidiDjConsole.ProfileItemNameGet(ListItems.SelectedIndex);
		}
		//Remove item from the profile
		m_djConsole.MidiDjConsole.ProfileItemRemove(strItemName);
		//Update lists
		UpdateItemsList(nItemType);
		// Marks the profile as changed so that closing, New and disconnect will offer to save.
		m_frmItem.m_bItemAddedOrModified = true;
	}

	/// <summary>
	/// Resolves the selected row to an item name in the same way as removal, because FormItem
	/// identifies the item to edit by name. After editing, the list is redrawn for the same filter.
	/// </summary>
	private void ListItems_DoubleClick(System.Object sender, System.EventArgs e)
	{
		ActiveDjConsoleNetApi.enumDjConsoleItemType nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_ALL;

		if (OptionButtons.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON;
		} else if (OptionButtonsWithLed.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_BUTTON_WITH_LED;
		} else if (OptionRangeControls.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_RANGE;
		} else if (OptionLeds.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_LED;
		} else if (OptionDisplay.Checked) {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_DISPLAY;
		} else {
			nItemType = ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_ALL;
		}
		//Get item name
		string strItemName = null;
		if (nItemType != ActiveDjConsoleNetApi.enumDjConsoleItemType.DJC_ITEM_TYPE_ALL) {
			strItemName = m_djConsole.MidiDjConsole.ProfileTypedItemNameGet(nItemType, ListItems.SelectedIndex);
		} else {
			strItemName = m_djConsole.MidiDjConsole.ProfileItemNameGet(ListItems.SelectedIndex);
		}
		m_bDetectionMode = true;
		//Disable output MIDI messages
		m_djConsole.MidiDjConsole.EnableMappedEvents(false);
		//Edit properties of the selected item
		m_frmItem.m_strItemName = strItemName;
		m_frmItem.m_djConsole = m_djConsole;
		m_frmItem.ShowDialog();
		m_bDetectionMode = false;
		//Enable output MIDI messages
		m_djConsole.MidiDjConsole.EnableMappedEvents(true);
		if (m_frmItem.m_bItemAddedOrModified) {
			//Update lists
			UpdateItemsList(nItemType);
		}
	}

	/// <summary>
	/// A Yes whose save is cancelled or fails keeps the current profile; a No discards it without
	/// saving.
	/// </summary>
	private void mnuProfileNew_Click(System.Object sender, System.EventArgs e)
	{
		// Save profile before opening another one
		if (m_frmItem.m_bItemAddedOrModified) {
			DialogResult result = System.Windows.Forms.MessageBox.Show("The current profile has been modified without being saved: do you want to save it now?", "", MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes) {
				mnuProfileSave_Click(mnuProfileSave, new System.EventArgs());
				//If user pressed the Cancel button during the save operation abort loading operation
				if (m_bCancelUnload) {
					m_bCancelUnload = false;
					return;
				}
			}
		}
		EraseProfile();
	}

	/// <summary>
	/// An existing profile must be reset before loading, and No aborts. The reset happens before
	/// the file dialog, so cancelling that dialog or a failed load leaves an empty profile. On
	/// success the pathname is stored, so Save overwrites the loaded file.
	/// </summary>
	private void mnuProfileLoad_Click(System.Object sender, System.EventArgs e)
	{
		int nItemsCount = 0;

		m_djConsole.MidiDjConsole.ProfileItemCountGet(ref nItemsCount);
		if (nItemsCount > 0 || m_frmItem.m_bItemAddedOrModified) {
			DialogResult result = System.Windows.Forms.MessageBox.Show("This instance of the control already has a profile: do you want to reset its contents?", string.Empty, MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes) {
				EraseProfile();
			} else {
				System.Windows.Forms.MessageBox.Show("Profile loading aborted");
				return;
			}
		}
		// Load profile from the specified file pathname...
		openFileDialog1.Title = "Choose a file containing a DJ console profile";
		openFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
		DialogResult testForDialog = openFileDialog1.ShowDialog();
		if (testForDialog != System.Windows.Forms.DialogResult.OK) {
			return;
		}
		ActiveDjConsoleNetApi.enumDjcErrorCodes nErr = m_djConsole.MidiDjConsole.ProfileLoad(openFileDialog1.FileName);
		if (nErr != ActiveDjConsoleNetApi.enumDjcErrorCodes.ERR_DJC_NOERROR) {
			System.Windows.Forms.MessageBox.Show("Profile loading failed due to error " + nErr);
			return;
		}
		// Store pathname of stored profile
		m_strProfilePathname = openFileDialog1.FileName;
		//Check if device IDs match
		int nDeviceIdVendor1 = 0;
		int nDeviceIdProduct1 = 0;
		int nDeviceIdVendor2 = 0;
		int nDeviceIdProduct2 = 0;
		if (m_djConsole.MidiDjConsole.IsConnected(ref m_nIdInputDevice, ref m_nIdOutputDevice)) {
			m_djConsole.MidiDjConsole.ProfileInfoIdentifiersGet(ref nDeviceIdVendor1, ref nDeviceIdProduct1);
			// A profile whose vendor and product identifiers are both 0 skips the comparison.
			if ((nDeviceIdProduct1 != 0) || (nDeviceIdVendor1 != 0)) {
				// Besides the name, InfoGet gives the device's vendor and product identifiers.
				m_djConsole.MidiDevices.InfoGet(true, ComboMidiInputs.SelectedIndex, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nDeviceIdVendor2, ref nDeviceIdProduct2);
				if ((nDeviceIdVendor1 != nDeviceIdVendor2) || (nDeviceIdProduct1 != nDeviceIdProduct2)) {
					System.Windows.Forms.MessageBox.Show("The Vendor and/or Product identifier contained inside the loaded profile don't match the ones reported by the attached DJ console. The profile loading will continue but it's strongly suggested loading a different profile or creating a new one.");
				}
			}
		}
		// Switches to the all-types view; if it is already checked no CheckedChanged fires, so the
		// handler is called directly.
		if (OptionAllTypes.Checked) {
			OptionAllTypes_CheckedChanged(OptionAllTypes, new System.EventArgs());
		} else {
			OptionAllTypes.Checked = true;
		}
		TextProfileName.Text = m_djConsole.MidiDjConsole.ProfileInfoStringGet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_NAME);
		TextDescription.Text = m_djConsole.MidiDjConsole.ProfileInfoStringGet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_DESCRIPTION);
		TextProfileAuthor.Text = m_djConsole.MidiDjConsole.ProfileInfoStringGet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_AUTHOR);
	}

	/// <summary>
	/// Uses the same reset prompt as loading from a file, then lets FormInternalProfile choose a
	/// profile through the shared engine. No pathname is stored here. Unlike the file load, the
	/// identifier comparison also runs when the profile's identifiers are both 0.
	/// </summary>
	private void mnuProfileLoadInternal_Click(System.Object sender, System.EventArgs e)
	{
		int nItemsCount = 0;

		m_djConsole.MidiDjConsole.ProfileItemCountGet(ref nItemsCount);
		if (nItemsCount > 0 || m_frmItem.m_bItemAddedOrModified) {
			DialogResult result = System.Windows.Forms.MessageBox.Show("This instance of the control already has a profile: do you want to reset its contents?", string.Empty, MessageBoxButtons.YesNo);
			if (result == DialogResult.Yes) {
				EraseProfile();
			} else {
				System.Windows.Forms.MessageBox.Show("Profile loading aborted");
				return;
			}
		}
		var frmInternalProfile = new FormInternalProfile();
		frmInternalProfile.m_djConsole = m_djConsole;
		frmInternalProfile.ShowDialog();
		//Check if device IDs match
		int nDeviceIdVendor1 = 0;
		int nDeviceIdProduct1 = 0;
		int nDeviceIdVendor2 = 0;
		int nDeviceIdProduct2 = 0;
		if (m_djConsole.MidiDjConsole.IsConnected(ref m_nIdInputDevice, ref m_nIdOutputDevice)) {
			m_djConsole.MidiDjConsole.ProfileInfoIdentifiersGet(ref nDeviceIdVendor1, ref nDeviceIdProduct1);
			// Besides the name, InfoGet gives the device's vendor and product identifiers.
			m_djConsole.MidiDevices.InfoGet(true, ComboMidiInputs.SelectedIndex, ActiveDjConsoleNetApi.enumInfoStringType.INFO_STRING_TYPE_PRODUCT, ref nDeviceIdVendor2, ref nDeviceIdProduct2);
			if ((nDeviceIdVendor1 != nDeviceIdVendor2) || (nDeviceIdProduct1 != nDeviceIdProduct2)) {
				System.Windows.Forms.MessageBox.Show("The Vendor and/or Product identifier contained inside the loaded profile don't match the ones reported by the attached DJ console. The profile loading will continue but it's strongly suggested loading a different profile or creating a new one.");
			}
		}
		if (OptionAllTypes.Checked) {
			OptionAllTypes_CheckedChanged(OptionAllTypes, new System.EventArgs());
		} else {
			OptionAllTypes.Checked = true;
		}
		TextProfileName.Text = m_djConsole.MidiDjConsole.ProfileInfoStringGet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_NAME);
		TextDescription.Text = m_djConsole.MidiDjConsole.ProfileInfoStringGet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_DESCRIPTION);
		TextProfileAuthor.Text = m_djConsole.MidiDjConsole.ProfileInfoStringGet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_AUTHOR);
	}

	private void mnuProfileSave_Click(System.Object sender, System.EventArgs e)
	{
		// Cleared on entry so callers read only this call's outcome. It becomes true when the name
		// is missing here, when the Save As dialog is cancelled or when the save fails.
		m_bCancelUnload = false;
		// Abort saving if a message box is displayed...
		if (TextProfileName.Text == "" || TextProfileName.Text.Substring(0, 1) == "<") {
			// Reached when the name is empty or starts with "<", which includes the placeholder
			// set below. The placeholder is selected and focused so that typing replaces it. The
			// empty test must come first, because Substring(0, 1) throws on an empty string.
			System.Windows.Forms.MessageBox.Show("Please, assign a name to the profile before saving it");
			TextProfileName.Text = "<Assign a name here before saving>";
			TextProfileName.SelectionStart = 0;
			TextProfileName.SelectionLength = 100;
			TextProfileName.Focus();
			m_bCancelUnload = true;
			return;
		}
		//The profile will be shown with this name inside the list box
		m_djConsole.MidiDjConsole.ProfileInfoStringSet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_NAME, TextProfileName.Text);
		//The profile will be shown with this description inside the list box
		m_djConsole.MidiDjConsole.ProfileInfoStringSet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_DESCRIPTION, TextDescription.Text);
		//Some profile author information
		m_djConsole.MidiDjConsole.ProfileInfoStringSet(ActiveDjConsoleNetApi.enumProfileInfoStringType.PROF_INFO_STRING_AUTHOR, TextProfileAuthor.Text);
		// --> if we have managed to do a save as before, just do a generic 'Save'...
		if (m_strProfilePathname == "") {
			// Save As stores the chosen path and calls this method again. The pathname is then
			// set, so the nested call writes the file and leaves m_bCancelUnload as its own
			// outcome, or Save As sets it if the dialog was cancelled.
			mnuProfileSaveAs_Click(mnuProfileSaveAs, new System.EventArgs());
			return;
		}
		//Save profile to the specified file pathname as an XML text file.
		if (m_djConsole.MidiDjConsole.IsConnected(ref m_nIdInputDevice, ref m_nIdOutputDevice)) {
			// Both return values are ignored; success is read from LastError below.
			m_djConsole.MidiDjConsole.ProfileSave(m_strProfilePathname, true);
		} else {
			m_djConsole.MidiDjConsole.ProfileSaveWithoutDevice(m_strProfilePathname, true);
		}
		// A failed save keeps the changes marked unsaved and aborts the caller's operation.
		if (m_djConsole.LastError != ActiveDjConsoleNetApi.enumDjcErrorCodes.ERR_DJC_NOERROR) {
			System.Windows.Forms.MessageBox.Show("Profile saving failed due to error " + m_djConsole.LastError);
			m_bCancelUnload = true;
			return;
		}
		// The unsaved flag is cleared only after a write that reported no error.
		m_frmItem.m_bItemAddedOrModified = false;
	}

	/// <summary>
	/// Reached from the menu, or from mnuProfileSave_Click when no pathname is stored. A cancelled
	/// dialog sets m_bCancelUnload and keeps the old pathname. On OK the new path is stored before
	/// calling Save, so the write and its error handling happen there and the call does not recurse
	/// further.
	/// </summary>
	private void mnuProfileSaveAs_Click(System.Object sender, System.EventArgs e)
	{
		// Abort saving if a message box is displayed...
		if (TextProfileName.Text == "" || TextProfileName.Text.Substring(0, 1) == "<") {
			System.Windows.Forms.MessageBox.Show("Please, assign a name to the profile before saving it");
			TextProfileName.Text = "<Assign a name here before saving>";
			TextProfileName.SelectionStart = 0;
			TextProfileName.SelectionLength = 100;
			TextProfileName.Focus();
			return;
		}
		// Save profile to the specified file pathname as an XML text file (the user is asked to choose a filename too)...
		saveFileDialog1.Title = "Choose a file for saving the DJ console profile";
		saveFileDialog1.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
		DialogResult testForDialog = saveFileDialog1.ShowDialog();
		if (testForDialog != System.Windows.Forms.DialogResult.OK) {
			m_bCancelUnload = true;
			return;
		}
		// Store pathname of stored profile
		m_strProfilePathname = saveFileDialog1.FileName;
		// Save profile to the file
		mnuProfileSave_Click(mnuProfileSave, new System.EventArgs());
	}

	private void mnuProfileExit_Click(System.Object sender, System.EventArgs e)
	{
		// Close raises FormClosing, which runs the unsaved-changes prompt and may cancel the exit.
		Close();
	}

	private void mnuItemsAddNew_Click(System.Object sender, System.EventArgs e)
	{
		// The menu entries below forward to the matching button or list handlers, so each action
		// has a single implementation.
		CommandAddItem_Click(CommandAddItem, new System.EventArgs());
	}

	private void mnuItemsEdit_Click(System.Object sender, System.EventArgs e)
	{
		ListItems_DoubleClick(ListItems, new System.EventArgs());
	}

	private void mnuItemsRemove_Click(System.Object sender, System.EventArgs e)
	{
		CommandRemoveItem_Click(CommandRemoveItem, new System.EventArgs());
	}

	private void mnuItemsRemoveAll_Click(System.Object sender, System.EventArgs e)
	{
		//Remove all items from the list
		int nItemsCount = 0;
		// The count is read once, and that many items are removed, always from the front. The
		// unsaved flag is set only if something was removed, and the list is cleared whatever
		// filter is checked.
		m_djConsole.MidiDjConsole.ProfileItemCountGet(ref nItemsCount);
		if (nItemsCount > 0) {
			for (int nItemsIndex = 0; nItemsIndex < nItemsCount; nItemsIndex++) {
				// Each removal moves the next item to index 0.
				string strItemName = m_djConsole.MidiDjConsole.ProfileItemNameGet(0);
				m_djConsole.MidiDjConsole.ProfileItemRemove(strItemName);
			}
			m_frmItem.m_bItemAddedOrModified = true;
		}
		ListItems.Items.Clear();
	}

	private void mnuTestStartInput_Click(System.Object sender, System.EventArgs e)
	{
		//Start testing of user interface objects accepting input
		m_frmTestInput.m_djConsole = m_djConsole;
		// The same instance the event callbacks forward to, so while this dialog is open it shows
		// the console's events as they arrive.
		m_frmTestInput.ShowDialog();
	}

	private void mnuTestStartOutput_Click(System.Object sender, System.EventArgs e)
	{
		//Start testing of user interface objects sending output
		var frmTestOutput = new FormTestOutput();
		// A new output test form is created for each run.
		frmTestOutput.m_djConsole = m_djConsole;
		frmTestOutput.ShowDialog();
	}

	private void mnuTestStartDisplaySegments_Click(System.Object sender, System.EventArgs e)
	{
		//Start testing of user interface objects representing display segments
		var frmTestDisplaySegments = new FormTestDisplaySegments();
		frmTestDisplaySegments.m_djConsole = m_djConsole;
		// The display segments form is disposed as soon as its dialog closes.
		frmTestDisplaySegments.ShowDialog();
		frmTestDisplaySegments.Dispose();
	}

	private void mnuHelpGuide_Click(System.Object sender, System.EventArgs e)
	{
		var frmGuide = new FormGuide();
		frmGuide.ShowDialog();
	}

	private void mnuHelpAbout_Click(System.Object sender, System.EventArgs e)
	{
		// All three strings shown come from the engine.
		string strControlVersion = m_djConsole.GetControlVersion();
		string strEngineVersion = m_djConsole.GetEngineVersion();
		string strControlTitle = m_djConsole.GetControlTitle();

		System.Windows.Forms.MessageBox.Show(strControlTitle + " - " + "API Version: " + strControlVersion + " - " + "Engine Version: " + strEngineVersion, "About " + strControlTitle);
	}

	private void Timer1_Tick(System.Object sender, System.EventArgs e)
	{
		// Timer1 works as a one-shot: it is disabled first, so ticks stop while the message box's
		// modal loop runs, and each enabling by the callback leads to one prompt.
		Timer1.Enabled = false;
		DialogResult result = System.Windows.Forms.MessageBox.Show("A change occurred inside the configuration of MIDI devices: do you want to enumerate again devices? After this operation you will have to open again MIDI devices", "", MessageBoxButtons.YesNo);
		if (result == DialogResult.Yes) {
			// The engine's device list is reset before re-enumerating, so the combos are refilled
			// and both select index 0 again.
			m_djConsole.MidiDevices.Reset();
			EnumMidiDevices();
		}
	}

	/// <summary>
	/// Polls the state at the Timer's default 100 ms interval, since the designer sets no Interval,
	/// and enables the controls that depend on it.
	/// </summary>
	private void TimerUserInterface_Tick(System.Object sender, System.EventArgs e)
	{
		// Edit and Remove are available only with a selected row, so their handlers see a
		// SelectedIndex of 0 or more when started from these controls.
		if (ListItems.SelectedIndex >= 0) {
			CommandEditItem.Enabled = true;
			mnuItemsEdit.Enabled = true;
			CommandRemoveItem.Enabled = true;
			mnuItemsRemove.Enabled = true;
		} else {
			CommandEditItem.Enabled = false;
			CommandRemoveItem.Enabled = false;
			mnuItemsEdit.Enabled = false;
			mnuItemsRemove.Enabled = false;
		}
		// Applies the same name rule as the save handlers: a name that is empty or starts with "<"
		// disables both save entries.
		if (TextProfileName.Text != "" && TextProfileName.Text.Substring(0, 1) != "<") {
			mnuProfileSave.Enabled = true;
			mnuProfileSaveAs.Enabled = true;
		} else {
			mnuProfileSave.Enabled = false;
			mnuProfileSaveAs.Enabled = false;
		}
		if (CheckConnect.CheckState == CheckState.Checked) {
			// Unchecking the box here raises CheckConnect_CheckedChanged, which runs the
			// disconnect branch and may offer to save. The Test menu is enabled only while the
			// engine confirms a connection.
			if (!m_djConsole.MidiDjConsole.IsConnected(ref m_nIdInputDevice, ref m_nIdOutputDevice)) {
				CheckConnect.CheckState = CheckState.Unchecked;
				mnuTest.Enabled = false;
			} else {
				mnuTest.Enabled = true;
			}
		} else {
			mnuTest.Enabled = false;
		}
		// The display segments test follows the engine's report on every tick; it is reachable
		// only through the Test menu, which the connection check above controls.
		if (m_djConsole.MidiDjConsole.DisplaySegmentManagementAvailable()) {
			mnuTestStartDisplaySegments.Enabled = true;
		} else {
			mnuTestStartDisplaySegments.Enabled = false;
		}

	}

}
}
