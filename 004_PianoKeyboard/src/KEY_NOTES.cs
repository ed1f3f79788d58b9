namespace PianoKeyboard
{
    /// <summary>
    /// One entry of Form1's note table: the computer key that plays the note and whether it is
    /// held down.
    /// </summary>
    struct KEY_NOTES
    {
        public char nAsciiKey;
        public bool bPressed;
    }
}
