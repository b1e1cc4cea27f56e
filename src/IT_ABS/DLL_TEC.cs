namespace IT_ABS
{
    // Base dos drivers de teclado, pela qual o PDV chama cada um.
    public abstract class DLL_TEC
    {
        public abstract bool Apagar();
        /// <summary>
        /// The Gertec driver tests expect false, not an exception, for null text.
        /// </summary>
        public abstract bool ExibirTexto(string Texto);
        public abstract bool ExibirTexto(string Texto, int Linha, int Coluna);
        public abstract bool Limpar();
        public abstract bool Limpar(int Linha);
        public abstract bool Posicionar(int Linha, int Coluna);
    }
}
