using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Funcoes
{
    /// <summary>
    /// Funções comuns aos plugins. Os valores do configurador ficam em configurador.ini, no
    /// diretório de trabalho: uma seção [CPF/CNPJ] por prestador, com linhas NOME=valor.
    /// </summary>
    public static class FunGenericas
    {
        private const string CONFIGURADOR = "configurador.ini";

        /// <summary>
        /// SHA-1 do texto (UTF-8) em hexadecimal.
        /// </summary>
        public static string CriptografaSHA1(string texto)
        {
            using (SHA1 sha = SHA1.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(texto)))
                    hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }

        /// <summary>
        /// Número da NFSe sem os zeros à esquerda.
        /// </summary>
        public static string retornaNumeroNfse(string numero)
        {
            return numero.TrimStart('0');
        }

        /// <summary>
        /// Valor que o configurador guarda sob nome para o CPF/CNPJ; "" quando não há.
        /// </summary>
        public static string BuscaComplementosConfigurador(string cpfCnpj, string nome)
        {
            if (!File.Exists(CONFIGURADOR))
                return "";

            string secao = "";
            foreach (string linha in File.ReadAllLines(CONFIGURADOR))
            {
                string texto = linha.Trim();
                if (texto.StartsWith("[") && texto.EndsWith("]"))
                    secao = texto.Substring(1, texto.Length - 2).Trim();
                else if (secao == cpfCnpj && texto.Contains("="))
                {
                    int pos = texto.IndexOf('=');
                    if (texto.Substring(0, pos).Trim().Equals(nome, StringComparison.OrdinalIgnoreCase))
                        return texto.Substring(pos + 1).Trim();
                }
            }
            return "";
        }

        /// <summary>
        /// Verdadeiro quando o configurador manda manter o número da NFSe como a prefeitura o dá
        /// (NumeroNotaPrefeitura=sim).
        /// </summary>
        public static bool CarregaParamNumeroNotaPrefeitura(string cpfCnpj)
        {
            return BuscaComplementosConfigurador(cpfCnpj, "NumeroNotaPrefeitura").ToLower() == "sim";
        }
    }
}
