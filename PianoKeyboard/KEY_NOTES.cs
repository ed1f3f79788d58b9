namespace PianoKeyboard
{
    /// <summary>
    /// One entry of Form1's note table: the computer key that plays the note, whether it is held
    /// down and the octave it was pressed in.
    /// </summary>
    struct KEY_NOTES
    {
        public char nAsciiKey;
        public bool bPressed;
        public int nOctave;
    }
}
