/*
 * Holds the byte value XORed into each byte of an embedded resource before decoding.
 */
namespace DMainFrm {
    public static class @__Global {
        public const int seed = 175;
    }
}
