/*
 * Holds LzwDecoder's end-of-input marker and the code count at which its table restarts.
 */
namespace Dc {
    public static class @__Global {
        public const int _eof = 32767;
        public const int size = 4095;
    }
}
