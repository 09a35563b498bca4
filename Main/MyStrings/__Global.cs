namespace MyStrings {
    public static class @__Global {
        /// <summary>
        /// The program's string table, set by Strings_Initialize.
        /// </summary>
        public static global::System.Resources.ResourceManager Strings;
        /// <summary>
        /// Loads the string table from this library's resource of the given name. The flag is unused.
        /// </summary>
        public static void Strings_Initialize(string name, bool unusedFlag) {
            Strings = new global::System.Resources.ResourceManager(name, typeof(@__Global).Assembly);
        }
    }
}
