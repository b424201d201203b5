// Substituto do web service de NFS-e da prefeitura: inicia o ServicoIssonline.
// Uso: issonline.exe PORTA ATRASO CPFCNPJ=SENHA [CPFCNPJ=SENHA ...]
using System;
using System.Collections.Generic;
using System.Threading;

namespace issonline
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Dictionary<string, string> contribuintes = new Dictionary<string, string>();
            for (int i = 2; i < args.Length; i++)
            {
                int pos = args[i].IndexOf('=');
                contribuintes[args[i].Substring(0, pos)] = args[i].Substring(pos + 1);
            }
            new ServicoIssonline(int.Parse(args[0]), int.Parse(args[1]), contribuintes).Inicia();
            Console.WriteLine("Serviço da prefeitura em http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
