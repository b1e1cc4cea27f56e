namespace PdvParam
{
    // Parametros do teclado, que o PDV pode alterar.
    public static class PdvParam
    {
        /// <summary>
        /// These are shared statics, so a change reaches every reader in the process.
        /// </summary>
        public static bool TclThread = false;
        public static int TclDelay = 1000;
    }
}
