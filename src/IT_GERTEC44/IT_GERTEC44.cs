/*
 * Drives a display through raw port I/O, sending every command and character as a single byte
 * through Escrever. Escrever waits until port 0x64 reports ready, writes the byte to port 0x60,
 * then busy-waits before returning. The constructor sends 0xFC and 0xE5 and then clears the
 * screen, ignoring any failure. Text goes out between 0xFB and 0xFC after some accented letters
 * are replaced, and positioning sends 0xD6 followed by the column and then the row. The public
 * methods return true on success and turn any exception into false.
 */
namespace IT_GERTEC44
{
    public class IT_GERTEC44 : IT_ABS.DLL_TEC 
    {        
        /// <summary>
        /// Data port that every byte is written to; port 0x64 is only read, as a status port.
        /// </summary>
        private const int Endereco = 0x60;        
        private bool ComThread = PdvParam.PdvParam.TclThread;
        /// <summary>
        /// Number of busy-wait iterations after each byte, read from PdvParam when the instance is
        /// created.
        /// </summary>
        private int Atraso = PdvParam.PdvParam.TclDelay;

        public IT_GERTEC44()
        {
            try
            {                
                Escrever(0xFC);                
                Escrever(0xE5);
                Limpar();
            }
            catch{}
        }

        private void Dispara()
        {
            int i = 0;           
            while (i < 1)
                i++;
            return;                                
        }

        private void Processa()
        {
            int i = 0;
            while (i < Atraso)
                i++;
            return;
        }

        private void Escrever(byte Valor)
        {
            while((IT_ABS.KcmsW32.Porta.Inpout32.Ler(0x64) & 2) != 0); 
            // The loop before this line has no timeout and spins until bit 1 of port 0x64 clears.
            IT_ABS.KcmsW32.Porta.Inpout32.Escrever(Endereco, Valor);
            new System.Threading.Thread(Dispara).Start();
            // The wait grows with Atraso; a value of zero or less gives no wait.
            Processa();
            return;
        }     
       
        public override bool Apagar()
		{
            try
            {
                Escrever(0xD2);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces some accented letters with plain ones, so 'Ã' becomes 'A' and 'ç' becomes 'c'.
        /// 'Â', 'â', 'È', 'è', 'Ô', 'ô' and every unlisted character are returned unchanged.
        /// </summary>
        private char FiltraChr(char C)
        {
	        switch(C)
	        {
		        case 'À':
                    return 'A';
		        case 'Á':
                    return 'A';
		        case 'Â':
			        return C;
		        case 'Ã':
                    return 'A';
                case 'à':
		            return 'a';
		        case 'á':
			        return 'a';
		        case 'â':
			        return C;
		        case 'ã':
			        return 'a';
                case 'Ç':
			        return 'C';
                case 'ç':
			        return 'c';
                case 'È':
			        return C;
                case 'É':
			        return 'E';
                case 'è':
			        return C;
                case 'é':
			        return 'e';
                case 'Í':
			        return 'I';
		        case 'í':
			        return 'i';
		        case 'Ó':
			        return 'O';
		        case 'Ô':
			        return C;
                case 'Õ':
			        return 'O';
		        case 'ó':
			        return 'o';
		        case 'ô':
			        return C;
                case 'õ':
			        return 'o';
                case 'Ú':
			        return 'U';
                case 'ú':
			        return 'u';
                default:
			        return C;
            }
        }

        public override bool ExibirTexto(string Texto)
        {            
            try
            {
                int i = 0;
                Escrever(0xFB);
                while (i < Texto.Length)
                {
                    // The cast keeps only the low 8 bits, so 'Â' (U+00C2) is sent as 0xC2, and
                    // characters above U+00FF lose their high byte.
                    Escrever((byte)FiltraChr(Texto[i]));
                    i++;
                }
                Escrever(0xFC);
                return true;
            }
            catch 
            {
                return false;
            }
        }

        public override bool ExibirTexto(string Texto, int Linha, int Coluna)
        {
            try
            {
                Posicionar(Linha,Coluna);
                // The result of Posicionar is not checked, so the text is sent even when
                // positioning returned false.
                return ExibirTexto(Texto);
            }
            catch 
            {
                return false;
            }	        
        }
        
        public override bool Limpar()
        {
            try
            {
                Escrever(0xD4);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override bool Limpar(int Linha)
        {
            try
            {
                Posicionar(Linha, 1);
                // Overwrites the row with 40 spaces starting at column 1, framed by 0xFB and 0xFC
                // like any other text.
                ExibirTexto("                                        ");
                return true;
            }
            catch 
            {
                return false;
            }	        
        }

        public override bool Posicionar(int Linha, int Coluna)
        {
            try
            {
                Escrever(0xD6);
                // The column goes before the row, and each is cast to byte, so 300 would be sent
                // as 44.
                Escrever((byte)Coluna);
                Escrever((byte)Linha);
                return true;
            }
            catch
            {
                return false;
            }
        }       
    }
}
