// Substituto do driver de portas inpout32 e do dispositivo (controlador de teclado em 0x60/0x64),
// que nao existem nestas maquinas: depois de cada byte escrito, Ler(0x64) responde 2 (buffer de
// entrada cheio) nas duas leituras seguintes e 0 (controlador pronto) depois; um byte escrito com
// o buffer cheio se perde. Escrever mostra no Console.Out, em hexadecimal, cada byte que chega ao display.
namespace IT_ABS.KcmsW32.Porta
{
    public static class Inpout32
    {
        private static int Ocupado = 0;

        public static int Ler(int Porta)
        {
            if (Porta == 0x64 && Ocupado > 0)
            {
                Ocupado--;
                return 2;
            }
            return 0;
        }

        public static void Escrever(int Porta, byte Valor)
        {
            if (Ocupado > 0)
                return;
            Ocupado = 2;
            System.Console.Out.Write(Valor.ToString("X2") + " ");
        }
    }
}
