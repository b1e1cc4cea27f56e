// Substituto do driver de portas inpout32 e do dispositivo (controlador de teclado em 0x60/0x64),
// que nao existem nestas maquinas: Ler responde 0 (controlador pronto) e Escrever mostra
// no Console.Out, em hexadecimal, cada byte que chegaria ao display.
namespace IT_ABS.KcmsW32.Porta
{
    public static class Inpout32
    {
        public static int Ler(int Porta)
        {
            return 0;
        }

        public static void Escrever(int Porta, byte Valor)
        {
            System.Console.Out.Write(Valor.ToString("X2") + " ");
        }
    }
}
