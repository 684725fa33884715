/*
 * Declares an exception type with no message and only a parameterless constructor.
 */
namespace UVTexIxveren.Scripting {
    using System;

    /// <summary>
    /// アセンブリの見つけられなかった例外
    /// </summary>
    public class AssemblyNotFoundException : Exception {
        public AssemblyNotFoundException() {
        }
    }
}
