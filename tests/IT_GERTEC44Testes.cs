/*
 * Checks the bytes the IT_GERTEC44 driver sends to the display by capturing what the Inpout32 stub
 * prints to Console.Out. Each test expects the startup bytes in Inicio followed by the bytes of
 * its own call.
 */
using Xunit;

namespace IT_GERTEC44.Testes
{
    public class IT_GERTEC44Testes
    {
        private const string Inicio = "FC E5 D4 ";
        private readonly System.IO.StringWriter Saida = new System.IO.StringWriter();
        private readonly IT_ABS.DLL_TEC Teclado;

        public IT_GERTEC44Testes()
        {
            // Output must be redirected before the driver is built, or the startup bytes "FC E5
            // D4" would miss Saida.
            System.Console.SetOut(Saida);
            Teclado = new IT_GERTEC44();
        }

        [Fact]
        public void IniciarPreparaODisplay()
        {
            Assert.Equal(Inicio, Saida.ToString());
        }

        [Fact]
        public void ExibirTextoFiltraOsAcentos()
        {
            Assert.True(Teclado.ExibirTexto("ãâ"));
            Assert.Equal(Inicio + "FB 61 E2 FC ", Saida.ToString());
        }

        [Fact]
        public void ExibirTextoNaLinhaEColuna()
        {
            Assert.True(Teclado.ExibirTexto("A", 2, 5));
            Assert.Equal(Inicio + "D6 05 02 FB 41 FC ", Saida.ToString());
        }

        [Fact]
        public void PosicionarEscreveColunaELinha()
        {
            Assert.True(Teclado.Posicionar(2, 30));
            Assert.Equal(Inicio + "D6 1E 02 ", Saida.ToString());
        }

        [Fact]
        public void LimparTudo()
        {
            Assert.True(Teclado.Limpar());
            Assert.Equal(Inicio + "D4 ", Saida.ToString());
        }

        [Fact]
        public void LimparUmaLinha()
        {
            Assert.True(Teclado.Limpar(2));
            Assert.Equal(Inicio + "D6 01 02 FB " + string.Concat(System.Linq.Enumerable.Repeat("20 ", 40)) + "FC ", Saida.ToString());
        }

        [Fact]
        public void Apagar()
        {
            Assert.True(Teclado.Apagar());
            Assert.Equal(Inicio + "D2 ", Saida.ToString());
        }

        [Fact]
        public void ExibirTextoNuloFalha()
        {
            // A null text must return false.
            Assert.False(Teclado.ExibirTexto(null));
        }
    }
}
