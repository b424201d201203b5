// Faz a parte do integrador de NFS-e, que não é deste projeto: cria o plugin pela interface
// IPluginSolucao, lê o envelope da operação de um arquivo XML, chama a operação com a URL dada
// e sem certificado, e imprime a resposta.
// Uso: Exemplo.exe versao | urls
//      Exemplo.exe enviar|consultarlote|cancelar|consultarnfse|consultarnfserps ENVELOPE.xml URL
//      Exemplo.exe sincrono ENVELOPE.xml URL TENTATIVAS INTERVALO
using System;
using System.IO;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;

namespace exemplo
{
    public class Program
    {
        private static T Le<T>(string arquivo)
        {
            using (StreamReader sr = new StreamReader(arquivo))
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
        }

        public static void Main(string[] args)
        {
            IPluginSolucao plugin = new plugins.dradanix();
            string resposta = "";
            string homologacao = "";
            switch (args[0])
            {
                case "versao":
                    plugin.Versao(ref resposta);
                    break;
                case "urls":
                    plugin.RetornaURLs(ref resposta, ref homologacao);
                    resposta = resposta + Environment.NewLine + homologacao;
                    break;
                case "enviar":
                    plugin.BeltaroEnviarLoteRps(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "sincrono":
                    plugin.BeltaroEnviarLoteRpsSincrono(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), args[2], null,
                        int.Parse(args[3]), int.Parse(args[4]), ref resposta);
                    break;
                case "consultarlote":
                    plugin.BeltaroConsultarLoteRps(Le<BeltaroConsultarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "cancelar":
                    plugin.BeltaroCancelarNfse(Le<BeltaroCancelarNfseEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "consultarnfse":
                    plugin.BeltaroConsultarNfse(Le<BeltaroConsultarNfseEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "consultarnfserps":
                    plugin.BeltaroConsultarNfseRps(Le<BeltaroConsultarNfseRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
            }
            Console.WriteLine(resposta);
        }
    }
}
