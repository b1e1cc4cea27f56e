// Faz a parte do PDV: carrega o driver e mostra um texto na linha 1, coluna 1.
IT_ABS.DLL_TEC Teclado = new IT_GERTEC44.IT_GERTEC44();
// With no argument the text shown is "Ola".
bool Resultado = Teclado.ExibirTexto(args.Length > 0 ? args[0] : "Ola", 1, 1);
System.Console.WriteLine();
System.Console.WriteLine(Resultado);
