public static partial class LzwDecoder {
    /// <summary>
    /// All decoder state is static and shared by every Decompress call; DecodeStream resets the
    /// counters but not the tables.
    /// </summary>
    internal static global::System.IO.Stream InputStream;
    internal static global::System.IO.Stream OutputStream;
    /// <summary>
    /// Code c is stored at index c − 256 as the code of its prefix string plus the byte appended to
    /// it.
    /// </summary>
    internal static short[] PrefixCodes;
    internal static byte[] SuffixChars;
    internal static short NextCode;
    /// <summary>
    /// SpareValue holds bits read but not yet consumed, lowest first; SpareCounter says how many.
    /// </summary>
    internal static int SpareCounter;
    internal static uint SpareValue;
    internal static int Position;
    internal static int ReadInputByte() {
        int value = InputStream.ReadByte();
        // End of input becomes 32767, which no code can equal, since codes are at most 13 bits.
        if (value < 0) {
            value = global::Dc.__Global._eof;
        }
        return value;
    }
    /// <summary>
    /// Returns the next code at the width that GetRemainingCapacity gives for NextCode; codes are
    /// packed least significant bit first, and Position counts the bytes read. At the end of the
    /// input it returns 32767.
    /// </summary>
    internal static int ReadCode() {
        int bits;
        GetRemainingCapacity(NextCode, out bits);
        while (SpareCounter < bits) {
            int value = ReadInputByte();
            // Bits still spare when input ends are discarded.
            if (value == global::Dc.__Global._eof) {
                return value;
            }
            SpareValue |= (uint) value << SpareCounter;
            SpareCounter += 8;
            Position++;
        }
        // With 9-bit codes and input bytes 0xAB then 0x01, SpareValue is 0x1AB, the code is 427
        // and 7 bits stay spare.
        int code = (int) (SpareValue & ((1U << bits) - 1U));
        SpareValue >>= bits;
        SpareCounter -= bits;
        return code;
    }
    internal static void WriteOutputByte(byte value) {
        OutputStream.WriteByte(value);
    }
    /// <summary>
    /// Returns how many codes remain before the width grows, and sets the width; code 700 gives 324
    /// and 10 bits.
    /// </summary>
    internal static int GetRemainingCapacity(int code, out int bits) {
        int remaining;
        if (code < 512) {
            remaining = 512 - code;
            bits = 9;
        } else if (code < 1024) {
            remaining = 1024 - code;
            bits = 10;
        } else if (code < 2048) {
            remaining = 2048 - code;
            bits = 11;
        } else if (code < 4096) {
            remaining = 4096 - code;
            bits = 12;
        } else {
            remaining = 8192 - code;
            bits = 13;
        }
        return remaining;
    }
    /// <summary>
    /// Recurses down the prefix chain, so the string's bytes are written first to last, and returns
    /// its first byte.
    /// </summary>
    internal static int EmitCode(int code) {
        int first;
        if (code < 256) {
            first = code;
            WriteOutputByte((byte) code);
        } else {
            first = EmitCode(PrefixCodes[code - 256]);
            WriteOutputByte(SuffixChars[code - 256]);
        }
        return first;
    }
    internal static void DecodeStream() {
        // Reset on each call so a second decode starts from an empty table and no spare bits, even
        // after an illegal code.
        Position = 0;
        NextCode = 256;
        SpareValue = 0;
        SpareCounter = 0;
        while (true) {
            int code = ReadCode();
            if (code == global::Dc.__Global._eof) {
                return;
            }
            int previous;
            // The first code after a reset adds no table entry.
            int firstChar = EmitCode(code);
            for (; ; ) {
                previous = code;
                // Entry NextCode − 1 is completed by the next code: previous string plus the first
                // byte of the next string.
                NextCode++;
                code = ReadCode();
                if (code == global::Dc.__Global._eof) {
                    return;
                }
                if (code < NextCode - 1) {
                    firstChar = EmitCode(code);
                    PrefixCodes[NextCode - 1 - 256] = (short) previous;
                    SuffixChars[NextCode - 1 - 256] = (byte) firstChar;
                } else if (code == NextCode - 1) {
                    PrefixCodes[NextCode - 1 - 256] = (short) previous;
                    SuffixChars[NextCode - 1 - 256] = (byte) firstChar;
                    firstChar = EmitCode(code);
                } else {
                    throw new global::System.Exception("Error: illegal code");
                }
                // When NextCode reaches 4095 the table restarts at 256 and the outer loop reads a
                // fresh first code, so widths stay at most 12 bits.
                if (NextCode >= global::Dc.__Global.size) {
                    NextCode = 256;
                    break;
                }
            }
        }
    }
    public static void Decompress(global::System.IO.Stream f_in, ref global::System.IO.Stream f_out) {
        InputStream = f_in;
        OutputStream = f_out;
        DecodeStream();
        InputStream.Close();
        OutputStream.Close();
    }
    static LzwDecoder() {
        // 3840 slots hold codes 256 through 4095.
        PrefixCodes = new short[3840];
        SuffixChars = new byte[3840];
    }
}
