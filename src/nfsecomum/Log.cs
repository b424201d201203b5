using System;
using System.IO;

namespace nfsecomum
{
    /// <summary>
    /// Log do integrador: cada linha é acrescentada, com data e hora, ao arquivo de log
    /// no diretório de trabalho.
    /// </summary>
    public static class Log
    {
        private const string ARQUIVO = "integrador.log";
        private static readonly object trava = new object();

        public static void WriteLine(string linha)
        {
            lock (trava)
            {
                File.AppendAllText(ARQUIVO, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " " + linha + Environment.NewLine);
            }
        }
    }
}
