/*
 * Defines a handler signature that takes a window handle as an int, a note, and pressed and
 * simulated flags as ints.
 */
using System;

namespace ActiveDjConsoleNetApi
{
    public delegate void CallbackMidiKeyboardNotification(
                                        int hWndKeyboard, Int16 nNote,
                                        int bPressed, int  bSimulated, int nUserData);
}
