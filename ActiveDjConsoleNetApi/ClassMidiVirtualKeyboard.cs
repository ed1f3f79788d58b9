/*
 * Exposes on-screen MIDI keyboard operations to COM clients, and each one forwards to the owning
 * console object's DJC engine wrapper with the keyboard handle cast to int. The owner must pass
 * itself in through Init first, because every method reaches the engine, the console id and the
 * shared last-error field through that one reference. Each method stores the engine's result in
 * the owner's m_nLastError and returns that same value, so callers can read it either way. Create
 * is the only method that returns a handle instead of a code, and that handle is the key for every
 * later call up to Destroy. Colours are System.Drawing.Color on the COM side and packed ints on
 * the engine side, and the owner's helpers convert them in both directions.
 */
using System;
using System.Runtime.InteropServices;
using DjConsRenvatecEngWrapper;

namespace ActiveDjConsoleNetApi
{
    /// <summary>
    /// COM-visible wrapper for the on-screen keyboards. Each keyboard is identified by the window
    /// handle that Create returns. Errors are recorded in the owner's shared m_nLastError.
    /// </summary>
    [GuidAttribute("FC48FA52-21F9-46B2-B67D-AF41F0CE6CA2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ActiveDjConsoleNetApiObj.ClassMidiVirtualKeyboard")]
    [ComVisible(true)]
    public class ClassMidiVirtualKeyboard : IClassMidiVirtualKeyboard
    {

	#region Variables

        // ActiveX object
        private ActiveDjConsoleNetApiObj m_djConsole;

	#endregion

	#region Constructor

        /// <summary>
        /// Left empty, so the object cannot be used until Init supplies the owner: every method
        /// dereferences m_djConsole.
        /// </summary>
        public ClassMidiVirtualKeyboard()
        {

        }

	#endregion

	#region Methods

        /// <summary>
        /// Must run before any other call, otherwise m_djConsole is null.
        /// </summary>
        internal void Init(ActiveDjConsoleNetApiObj sender)
        {
            // Calling Init again replaces the owner, so later calls use the new owner's engine and
            // id and write their errors into its m_nLastError.
            m_djConsole = sender;
        }

	#endregion

	#region Public exposed methods

	#region Keyboard management

        /// <summary>
        /// hWndParent is cast to int. On 64-bit, a handle value larger than Int32 would overflow
        /// that cast. A zero handle means failure, and the cause is then read from the engine's
        /// GetLastError.
        /// </summary>
        public System.IntPtr Create(System.IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth,
                                    Int32 nHeight, Int16 nLowNote, Int16 nHighNote, Boolean bSendEventNotif,
                                    enumDjcMidiKeyboardOrientations nOrientation)
        {
            // The owner's m_nId is passed with the parent handle, which ties the keyboard to that
            // console. The orientation enum is narrowed to Int16 for the engine, and the int
            // result is widened back to IntPtr.
            IntPtr hKeyboard =
                (IntPtr)m_djConsole.DJC.MidiKeyboardCreate((int)hWndParent, m_djConsole.m_nId,
                                           nLeft, nTop, nWidth, nHeight,
                                           nLowNote, nHighNote, bSendEventNotif, (Int16)nOrientation);
            if (hKeyboard == IntPtr.Zero)
            {
                // The engine's numeric code is cast straight to enumDjcErrorCodes, so this relies
                // on the engine's codes matching that enum's values.
                m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.GetLastError();
                return hKeyboard;
            }
            else
            {
                // The shared error is reset here on success, so a failure left by an earlier call
                // cannot still be read after a good Create.
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
                return hKeyboard;
            }
        }

        /// <summary>
        /// Every method below casts the keyboard handle to int in the same way as Create.
        /// </summary>
        public enumDjcErrorCodes Note(IntPtr hWndKeyboard, Int16 nNote, Int16 nVelocity)
        {
            // No range check is done here, so a call such as Note(h, 60, 100) hands 60 and 100 to
            // the engine exactly as given.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardNote((int)hWndKeyboard, nNote, nVelocity);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes RangeSet(IntPtr hWndKeyboard, Int16 nLowNote, Int16 nHighNote)
        {
            // Nothing here checks that nLowNote is at most nHighNote, so an inverted pair reaches
            // the engine unchanged and only its returned code reports the outcome.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardRangeSet((int)hWndKeyboard, nLowNote,
                                                       nHighNote);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Move(IntPtr hWndKeyboard, Int32 nLeft, Int32 nTop,
                                      Int32 nWidth, Int32 nHeight)
        {
            // Takes the same four geometry values as Create and forwards them unchanged.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardMove((int)hWndKeyboard, nLeft, nTop,
                                                   nWidth, nHeight);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Refresh(IntPtr hWndKeyboard)
        {
            // Only the handle is sent, and the engine's code becomes both the shared error and the
            // return value.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardRefresh((int)hWndKeyboard);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Show(IntPtr hWndKeyboard, Boolean bShow)
        {
            // bShow is forwarded as given, so one method both shows and hides the keyboard.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardShow((int)hWndKeyboard, bShow);
            return m_djConsole.m_nLastError;
        }

	#endregion

	#region Keyboard visual settings

        /// <summary>
        /// The engine returns each colour as a packed int. GetRGB splits it, and alpha is forced to
        /// 255, so any transparency is lost. The colours are converted even when the engine call
        /// fails.
        /// </summary>
        public enumDjcErrorCodes GraphicalSettingsGet(IntPtr hWndKeyboard,
                                                     ref MIDI_VIRTUAL_KEYBOARD_SETTINGS settings)
        {
            int r;
            int g;
            int b;

            // The engine fills this struct through the ref argument. It starts as a new default
            // instance, so any field the engine does not write stays zero before it is converted.
            MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL settingsTemp = new MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL();

            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardGetSettings((int)hWndKeyboard,
                                                             ref settingsTemp);
            // All nine colours go through the same two steps, splitting into r, g and b and then
            // rebuilding an opaque Color, and they reuse the same three locals.
            m_djConsole.GetRGB(settingsTemp.colorBackground, out r, out g, out b);
            settings.colorBackground = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorWhiteKeys, out r, out g, out b);
            settings.colorWhiteKeys = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorBlackKeys, out r, out g, out b);
            settings.colorBlackKeys = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorWhiteKeysBorders, out r, out g, out b);
            settings.colorWhiteKeysBorders = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorBlackKeysBorders, out r, out g, out b);
            settings.colorBlackKeysBorders = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorWhiteKeysPressed, out r, out g, out b);
            settings.colorWhiteKeysPressed = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorBlackKeysPressed, out r, out g, out b);
            settings.colorBlackKeysPressed = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorWhiteKeysPressedBorders, out r, out g, out b);
            settings.colorWhiteKeysPressedBorders = System.Drawing.Color.FromArgb(255, r, g, b);

            m_djConsole.GetRGB(settingsTemp.colorBlackKeysPressedBorders, out r, out g, out b);
            settings.colorBlackKeysPressedBorders = System.Drawing.Color.FromArgb(255, r, g, b);

            // By this point settings has already been overwritten, so a caller must check this
            // code to know whether the colours really came from the keyboard.
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// ColorToInt packs each Color for the engine. Whether alpha survives that packing depends
        /// on ColorToInt. The result is the engine's code from the single set call.
        /// </summary>
        public enumDjcErrorCodes GraphicalSettingsSet(IntPtr hWndKeyboard,
                                                      MIDI_VIRTUAL_KEYBOARD_SETTINGS settings)
        {
            // Each Color member of settings is packed into the member of the same name in this
            // engine-side struct.
            MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL settingsTemp = new MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL();

            settingsTemp.colorBackground = m_djConsole.ColorToInt(settings.colorBackground);
            settingsTemp.colorWhiteKeys = m_djConsole.ColorToInt(settings.colorWhiteKeys);
            settingsTemp.colorBlackKeys = m_djConsole.ColorToInt(settings.colorBlackKeys);
            settingsTemp.colorWhiteKeysBorders = m_djConsole.ColorToInt(settings.colorWhiteKeysBorders);
            settingsTemp.colorBlackKeysBorders = m_djConsole.ColorToInt(settings.colorBlackKeysBorders);
            settingsTemp.colorWhiteKeysPressed = m_djConsole.ColorToInt(settings.colorWhiteKeysPressed);
            settingsTemp.colorBlackKeysPressed = m_djConsole.ColorToInt(settings.colorBlackKeysPressed);
            settingsTemp.colorWhiteKeysPressedBorders = m_djConsole.ColorToInt(settings.colorWhiteKeysPressedBorders);
            settingsTemp.colorBlackKeysPressedBorders = m_djConsole.ColorToInt(settings.colorBlackKeysPressedBorders);
            
            // One engine call applies all nine colours together, and the struct is passed by ref
            // as the engine's signature requires.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardSetSettings((int)hWndKeyboard,
                                                             ref settingsTemp);
            return m_djConsole.m_nLastError;
        }

	#endregion

	#region Keyboard MIDI management

        public enumDjcErrorCodes MidiInputConnect(IntPtr hWndKeyboard, Int16 nDeviceUniqueId)
        {
            // nDeviceUniqueId is forwarded unchanged to the engine's attach call, and the engine's
            // code is kept as the shared error.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardInputAttach((int)hWndKeyboard,
                                                            nDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }


        public enumDjcErrorCodes MidiInputDisconnect(IntPtr hWndKeyboard)
        {
            // Only the handle is passed, so the engine decides which input device is detached.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardInputDetach((int)hWndKeyboard);

            return m_djConsole.m_nLastError;
        }


        public enumDjcErrorCodes MidiOutputConnect(IntPtr hWndKeyboard, Int16 nDeviceUniqueId)
        {
            // Mirrors MidiInputConnect but calls the output attach, and nDeviceUniqueId is
            // forwarded unchanged.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardOutputAttach((int)hWndKeyboard,
                                                             nDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }


        public enumDjcErrorCodes MidiOutputDisconnect(IntPtr hWndKeyboard)
        {
            // Like MidiInputDisconnect, it passes only the handle, and the engine chooses the
            // output to detach.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardOutputDetach((int)hWndKeyboard);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// After this call the handle should not be passed to any other method here.
        /// </summary>
        public enumDjcErrorCodes Destroy(IntPtr hWndKeyboard)
        {
            // The engine's result is stored and returned in the same way as every other call here,
            // so a failed destroy shows up in m_nLastError.
            m_djConsole.m_nLastError =
                (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardDestroy((int)hWndKeyboard);

            return m_djConsole.m_nLastError;
        }
	#endregion

	#endregion

    }

}
