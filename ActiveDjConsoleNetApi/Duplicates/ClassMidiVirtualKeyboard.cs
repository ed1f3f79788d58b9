/*
 * Lets COM clients create and drive on-screen MIDI keyboard windows through the owning object's
 * native wrapper. Create is the only method that uses the console id; it returns a window handle
 * that each other method takes as hWndKeyboard. Each method stores its result in the owner's
 * m_nLastError, the same field that ClassMidiDjConsole writes. GraphicalSettingsGet and
 * GraphicalSettingsSet convert each of the nine colours between System.Drawing.Color and the
 * native integer form with the owner's GetRGB and ColorToInt.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ActiveDjConsoleNetApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("FC48FA52-21F9-46B2-B67D-AF41F0CE6CA2")]
    [ProgId("ActiveDjConsoleNetApiObj.ClassMidiVirtualKeyboard")]
    [ComVisible(true)]
    public class ClassMidiVirtualKeyboard : IClassMidiVirtualKeyboard
    {
        /// <summary>
        /// Null until Init runs; every method dereferences it, so Init must come before Create or
        /// any other call.
        /// </summary>
        ActiveDjConsoleNetApiObj m_djConsole;

        public ClassMidiVirtualKeyboard()
        {

        }

        /// <summary>
        /// Internal, so only code in this assembly can bind the keyboard wrapper to its owner.
        /// </summary>
        internal void Init(ActiveDjConsoleNetApiObj sender)
        {
            m_djConsole = sender;
        }

        /// <summary>
        /// The window is created under hWndParent at the given rectangle and shows nLowNote to
        /// nHighNote; the orientation enum is narrowed to Int16 for the native call.
        /// </summary>
        public IntPtr Create(IntPtr hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight,
                Int16 nLowNote, Int16 nHighNote, Boolean bSendEventNotif, enumDjcMidiKeyboardOrientations nOrientation)
        {
            IntPtr hKeyboard = m_djConsole.DJC.MidiKeyboardCreate(hWndParent, m_djConsole.m_nId, nLeft, nTop, nWidth, nHeight,
                    nLowNote, nHighNote, bSendEventNotif, (Int16)nOrientation);

            // Unlike the other methods, the native call returns a handle rather than an error
            // code, so on a zero handle the error is read from the engine's GetLastError.
            if (hKeyboard == IntPtr.Zero)
            {
                m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.GetLastError();
            }
            else
            {
                m_djConsole.m_nLastError = enumDjcErrorCodes.ERR_DJC_NOERROR;
            }

            return hKeyboard;
        }

        /// <summary>
        /// Sends one note with a velocity to the keyboard window given by hWndKeyboard.
        /// </summary>
        public enumDjcErrorCodes Note(IntPtr hWndKeyboard, Int16 nNote, Int16 nVelocity)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardNote(hWndKeyboard, nNote, nVelocity);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes RangeSet(IntPtr hWndKeyboard, Int16 nLowNote, Int16 nHighNote)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardRangeSet(hWndKeyboard, nLowNote, nHighNote);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Move(IntPtr hWndKeyboard, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardMove(hWndKeyboard, nLeft, nTop, nWidth, nHeight);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Refresh(IntPtr hWndKeyboard)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardRefresh(hWndKeyboard);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes Show(IntPtr hWndKeyboard, Boolean bShow)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardShow(hWndKeyboard, bShow);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// The colour conversions run whatever the native result is, so callers should check the
        /// returned code before trusting settings.
        /// </summary>
        public enumDjcErrorCodes GraphicalSettingsGet(IntPtr hWndKeyboard, ref MIDI_VIRTUAL_KEYBOARD_SETTINGS settings)
        {
            int nTmp, nR, nG, nB;
            DjConsRenvatecEngWrapper.MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL _settings_ = new DjConsRenvatecEngWrapper.MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL();

            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardGetSettings(hWndKeyboard, ref _settings_);

            nTmp = _settings_.colorBackground;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            // Alpha is always set to 255, so the returned colours are fully opaque whatever the
            // native value holds.
            settings.colorBackground = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorWhiteKeys;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorWhiteKeys = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorBlackKeys;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorBlackKeys = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorWhiteKeysBorders;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorWhiteKeysBorders = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorBlackKeysBorders;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorBlackKeysBorders = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorWhiteKeysPressed;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorWhiteKeysPressed = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorBlackKeysPressed;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorBlackKeysPressed = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorWhiteKeysPressedBorders;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorWhiteKeysPressedBorders = Color.FromArgb(255, nR, nG, nB);

            nTmp = _settings_.colorBlackKeysPressedBorders;
            m_djConsole.GetRGB(nTmp, out nR, out nG, out nB);
            settings.colorBlackKeysPressedBorders = Color.FromArgb(255, nR, nG, nB);

            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Starts from a new native struct and fills all nine colour fields, so every colour in
        /// settings is sent, including ones the caller left at default.
        /// </summary>
        public enumDjcErrorCodes GraphicalSettingsSet(IntPtr hWndKeyboard, MIDI_VIRTUAL_KEYBOARD_SETTINGS settings)
        {
            DjConsRenvatecEngWrapper.MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL _settings_ = new DjConsRenvatecEngWrapper.MIDI_VIRTUAL_KEYBOARD_SETTINGS_DLL();

            _settings_.colorBackground = m_djConsole.ColorToInt(settings.colorBackground);
            _settings_.colorWhiteKeys = m_djConsole.ColorToInt(settings.colorWhiteKeys);
            _settings_.colorBlackKeys = m_djConsole.ColorToInt(settings.colorBlackKeys);
            _settings_.colorWhiteKeysBorders = m_djConsole.ColorToInt(settings.colorWhiteKeysBorders);
            _settings_.colorBlackKeysBorders = m_djConsole.ColorToInt(settings.colorBlackKeysBorders);
            _settings_.colorWhiteKeysPressed = m_djConsole.ColorToInt(settings.colorWhiteKeysPressed);
            _settings_.colorBlackKeysPressed = m_djConsole.ColorToInt(settings.colorBlackKeysPressed);
            _settings_.colorWhiteKeysPressedBorders = m_djConsole.ColorToInt(settings.colorWhiteKeysPressedBorders);
            _settings_.colorBlackKeysPressedBorders = m_djConsole.ColorToInt(settings.colorBlackKeysPressedBorders);

            // The local struct goes by ref only because the native signature requires it; any
            // changes the engine makes to it are not read back.
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardSetSettings(hWndKeyboard, ref _settings_);
            return m_djConsole.m_nLastError;

        }

        /// <summary>
        /// Attaches a MIDI input device to the keyboard window by its unique id;
        /// MidiInputDisconnect detaches it again.
        /// </summary>
        public enumDjcErrorCodes MidiInputConnect(IntPtr hWndKeyboard, short nDeviceUniqueId)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardInputAttach(hWndKeyboard, nDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes MidiInputDisconnect(IntPtr hWndKeyboard)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardInputDetach(hWndKeyboard);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes MidiOutputConnect(IntPtr hWndKeyboard, short nDeviceUniqueId)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardOutputAttach(hWndKeyboard, nDeviceUniqueId);
            return m_djConsole.m_nLastError;
        }

        public enumDjcErrorCodes MidiOutputDisconnect(IntPtr hWndKeyboard)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardOutputDetach(hWndKeyboard);
            return m_djConsole.m_nLastError;
        }

        /// <summary>
        /// Destroys the window given by the handle from Create; this wrapper does not track the
        /// handle afterwards.
        /// </summary>
        public enumDjcErrorCodes Destroy(IntPtr hWndKeyboard)
        {
            m_djConsole.m_nLastError = (enumDjcErrorCodes)m_djConsole.DJC.MidiKeyboardDestroy(hWndKeyboard);
            return m_djConsole.m_nLastError;
        }

    }
}
