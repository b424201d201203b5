/*
 * Converts common-model NFS-e requests (nfsetipos) into calls to a municipal RPS web service and
 * turns each answer back into common-model XML placed in resposta. The service is reached through
 * the sydavia proxy and, for the batch query, through a raw SOAP post. To send a batch, the code
 * authenticates to get a hash, converts the batch to the nfse_el layout, serialises it and posts
 * it with that hash; a returned protocol is saved in a text file under the relative "controle"
 * folder. The batch query reads that file, asks the service for the result and, when an invoice
 * number comes back, writes per-RPS and per-invoice files. The two invoice queries read only those
 * files and make no service call, so they work only after the batch query has run in the same
 * working directory.
 */
using nfsetipos;
using sydavia;
using System;
using System.Linq;
using System.Text;
using System.Web.Services;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.IO;
using System.Globalization;
using Funcoes;
using nfsecomum;
using System.Xml.Serialization;
using nfse_el_issonline;
using nfse_el;
using System.Threading;

namespace plugins
{
    /// <summary>
    /// Keeps no instance state beyond constants, and every operation builds its own proxy or
    /// request. Calls affect each other only through files in the controle folder and through the
    /// process-wide ServicePointManager settings that several methods set.
    /// </summary>
    public class dradanix : IPluginSolucao
    {
        /// <summary>
        /// VERSAONOVA is what Versao returns to the host. VERSAO is only added to the log line
        /// written at the start of each public operation, so changing one does not change the
        /// other.
        /// </summary>
        private const string VERSAONOVA = "19";
        private const string VERSAO = "v19 14/11/2025";
        private const string NAMESPACE = "";

        /// <summary>
        /// Retorna a versão.
        /// </summary>
        /// <param name="versao">Versão.</param>
        public void Versao(ref string versao)
        {
            versao = VERSAONOVA;
        }
        
        /// <summary>
        /// Both ref arguments are overwritten every time, so any value the caller passes in is
        /// discarded. Each operation below uses the url it receives directly as the endpoint.
        /// </summary>
        public void RetornaURLs(ref string producao, ref string homologacao)
        {
            // Link atualizado na prefeitura para funcionar pois ao colocar URL dos parâmetros faz com que o sistema não trabalhe adequadamente pois adiciona /RpsServiceService antes da ?wsdl
            producao = "https://notafiscal.MUNICIPIO.MG.gov.br/el-nfse/RpsServiceService";
            // The homologation address uses plain http. Every "https" check in this class
            // therefore fails for it, and no client certificate is attached in that environment.
            homologacao = "http://203.0.113.10/el-nfse/RpsServiceService";
        }

        /// <summary>
        /// Sends one batch and, on normal completion, leaves a serialised EnviarLoteRpsResposta in
        /// resposta. It holds either lot number, receipt date and protocol, E88 when the
        /// certificate could not be attached, or one E99 entry per service message. Exceptions from
        /// authentication, conversion or the send call are not caught here and reach the caller
        /// with resposta unchanged.
        /// </summary>
        public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url,
                X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("dradanix BeltaroEnviarLoteRps " + VERSAO);

            //IMPLEMENTAÇÃO DO WEBSERVICE ANTIGO
            sydavia.RpsServiceService svc = new RpsServiceService();            
            // This proxy is used only for autenticarContribuinte and gets no client certificate.
            // The batch itself goes through svc2 below.
            svc.Url = url;

            // Força o envio TLS 1.2 para comunicação com o servidor.
            ServicePointManager.Expect100Continue = false;
            // These settings are process-wide, so they affect every later ServicePointManager
            // connection in this process, not just this proxy. With Expect100Continue off, the
            // request body is sent without waiting for an HTTP 100 Continue reply.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Only the user name is written to the log here; the password goes to the service
            // alone.
            Log.WriteLine("Autenticacao: " + envio.Credenciais.Usuario);
            
            // Autentica o contribuinte, recebe o Hash
            string hash = svc.autenticarContribuinte(envio.Credenciais.Usuario,
                                                             envio.Credenciais.Senha);
            // The hash returned here is later sent as hashIdentificador alongside the serialised
            // batch.
            Log.WriteLine("hash: " + hash);


            // Recebe o Hash e cria o EnviarLoteRpsEnvio Utilizado na nova interface
            nfse_el.tcLoteRps tupParam = ConverteEnviarLoteRpsEnvio(envio.EnviarLoteRpsEnvio, envio, hash);


            // converte o xml recebido para envio
            Stream str = new MemoryStream(512000);
            // The serialised tcLoteRps text becomes the arquivo argument of the send call, so the
            // XML attributes on the nfse_el types decide the layout the service receives.
            XmlSerializer serial = new XmlSerializer(typeof(nfse_el.tcLoteRps));
            serial.Serialize(str, tupParam);
            // Rewinding is required. Without it the stream position stays at the end and Read
            // below would copy no bytes.
            str.Seek(0, SeekOrigin.Begin);

            byte[] arrBytXMLParam = new byte[str.Length];
            // A MemoryStream returns all requested bytes in one Read, so one call fills the whole
            // array.
            str.Read(arrBytXMLParam, 0, (int)str.Length);

            string envioStr = System.Text.Encoding.UTF8.GetString(arrBytXMLParam);


            Log.WriteLine("ENVIO convertido\r\n" + envioStr);


            // Used only to carry the three values passed to svc2.EnviarLoteRpsEnvio below.
            nfse_el_issonline.EnviarLoteRpsEnvio enviar = new nfse_el_issonline.EnviarLoteRpsEnvio();

            // The provider's CpfCnpj item both identifies the sender to the service and starts the
            // protocol file name written after a successful send.
            enviar.identificacaoPrestador = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;
            enviar.hashIdentificador = hash;
            enviar.arquivo = envioStr;

            // necessario remontar o objeto svc novamente.
            RpsServiceService svc2 = new RpsServiceService();
            svc2.Url = url;



            // Exactly one path fills Items: the certificate catch below, the protocol branch, or
            // the message branch. After a certificate failure listaRetorno is no longer null, so
            // both later branches are skipped.
            nfsetipos.EnviarLoteRpsResposta retorno = new nfsetipos.EnviarLoteRpsResposta();

            // listaRetorno also works as a flag: it stays null while nothing has gone wrong, and
            // the send and both result branches test it.
            nfsetipos.ListaMensagemRetorno listaRetorno = null;
            try
            {
                if (url.StartsWith("https"))
                    svc2.ClientCertificates.Add(certificado);
            }
            catch (Exception CertEx)
            {
                Log.WriteLine("Erro ao adiconar o Certificado:" + CertEx.Message);
                
                // E88 reports a certificate that could not be attached. The batch is then not sent,
                // and E88 is serialised below in place of the service's answer.
                listaRetorno = new nfsetipos.ListaMensagemRetorno();
                listaRetorno.MensagemRetorno = new nfsetipos.tcMensagemRetorno[1];
                listaRetorno.MensagemRetorno[0] = new nfsetipos.tcMensagemRetorno();
                listaRetorno.MensagemRetorno[0].Codigo = "E88";
                listaRetorno.MensagemRetorno[0].Mensagem = "Erro Ao adiconar o Certificado";
                listaRetorno.MensagemRetorno[0].Correcao =
                                       "Verificar se certificado esta configurador corretamente no configurador";
                
                retorno.Items = new object[1];
                retorno.ItemsElementName = new ItemsChoiceType3[1];
                retorno.ItemsElementName[0] =
                                  nfsetipos.ItemsChoiceType3.ListaMensagemRetorno;
                retorno.Items[0] = listaRetorno;
            }

            // The batch goes out only after the certificate is attached.
            sydavia.loteRpsResposta respNFSe = listaRetorno == null ?
                svc2.EnviarLoteRpsEnvio(enviar.identificacaoPrestador, enviar.hashIdentificador, enviar.arquivo) : null;

            // Success means only that a non-blank protocol number came back. Any other answer,
            // including a blank protocol, goes to the E99 branch below.
            if (listaRetorno == null && respNFSe.numeroProtocolo != null &&
                respNFSe.numeroProtocolo.Trim().Length > 0)
            {
                // Items and ItemsElementName are parallel arrays: ItemsElementName[k] names the
                // element that Items[k] is serialised under. Both need the same length and order,
                // here lot number, receipt date, protocol.
                retorno.Items = new object[3];
                retorno.ItemsElementName = new ItemsChoiceType3[3];
                retorno.ItemsElementName[0] =
                    nfsetipos.ItemsChoiceType3.NumeroLote;
                retorno.Items[0] = respNFSe.numeroLote;
                retorno.ItemsElementName[1] =
                    nfsetipos.ItemsChoiceType3.DataRecebimento;
                retorno.Items[1] = respNFSe.dataRecebimento;
                retorno.ItemsElementName[2] =
                    nfsetipos.ItemsChoiceType3.Protocolo;
                retorno.Items[2] = respNFSe.numeroProtocolo;

                // The folder is relative to the current working directory. CaminhoControle
                // resolves the same relative name, so writers and readers must run with the same
                // working directory.
                if (!Directory.Exists("controle"))
                    Directory.CreateDirectory("controle");

                //apenas para controle
                string sCaminho = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item + "." +
                                    Int64.Parse(respNFSe.numeroProtocolo).ToString();
                StreamWriter sw =
                new StreamWriter(CaminhoControle(sCaminho));
                // Protocol file layout, one value per line: RPS number with leading zeros removed,
                // series, type, and issue date and time. BeltaroConsultarLoteRps reads back the
                // first three lines in this order. Only the first RPS of the batch is recorded.
                sw.WriteLine(
                    Int64.Parse(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero));
                sw.WriteLine(
                    envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie);
                sw.WriteLine(
                    envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Tipo.ToString());
                sw.WriteLine(envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[0].InfDeclaracaoPrestacaoServico.Rps.DataEmissao
                        .ToString("dd/MM/yyyy HH:mm:ss"));
                sw.Close();

            }
            else if (listaRetorno == null)
            {
                // Each service message becomes one E99 entry with its text copied unchanged. The
                // array length equals the number of messages, so an empty message list gives an
                // empty ListaMensagemRetorno.
                listaRetorno = new nfsetipos.ListaMensagemRetorno();
                listaRetorno.MensagemRetorno = new nfsetipos.tcMensagemRetorno[respNFSe.mensagens.Length];
                for (int i = 0; i < respNFSe.mensagens.Length; i++)
                {
                    listaRetorno.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                    listaRetorno.MensagemRetorno[i].Codigo = "E99";
                    listaRetorno.MensagemRetorno[i].Mensagem = respNFSe.mensagens[i];
                    listaRetorno.MensagemRetorno[i].Correcao =
                                           "Verificar retorno prefeitura";
                }
                retorno.Items = new object[1];
                retorno.ItemsElementName = new ItemsChoiceType3[1];
                retorno.ItemsElementName[0] =
                    nfsetipos.ItemsChoiceType3.ListaMensagemRetorno;
                retorno.Items[0] = listaRetorno;
            }

            // serializa a resposta
            str = new MemoryStream(512000);
            // The answer is serialised the same way as the outgoing batch above: into a memory
            // stream, rewound, then decoded as UTF-8 text.
            serial = new XmlSerializer(typeof(nfsetipos.EnviarLoteRpsResposta));
            serial.Serialize(str, retorno);
            str.Seek(0, SeekOrigin.Begin);

            byte[] bytResp = new byte[str.Length];
            str.Read(bytResp, 0, (int)str.Length);
            // resposta is assigned only here, so any exception thrown earlier in this method
            // leaves the caller's value in place.
            resposta = System.Text.Encoding.UTF8.GetString(bytResp);
        }

        /// <summary>
        /// Sends the batch, then polls ConsultarSituacaoLoteRps up to tentativas times, sleeping
        /// intervalo seconds after each attempt whose status is neither 3 nor 4. It ends with
        /// either the full BeltaroConsultarLoteRps answer or a fixed E99 "not processed yet"
        /// document. On normal return resposta always has a ConsultarLoteRpsResposta root.
        /// </summary>
        public void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url,
                X509Certificate2 certificado, int tentativas,
                int intervalo, ref string resposta)
        {
            Log.WriteLine("dradanix BeltaroEnviarLoteRpsSincrono " + VERSAO);

            // envia o lote
            this.BeltaroEnviarLoteRps(envio, url, certificado, ref resposta);
 



            // Success is found by text search on the serialised send answer. Only the protocol
            // branch of BeltaroEnviarLoteRps writes a Protocolo element.
            if (!resposta.Contains("<Protocolo>")) //erro no envio
            {
                // Renames both the opening and closing root tags, so the send error reaches the
                // caller under the query's root name. Any other occurrence of that text is renamed
                // too.
                resposta = resposta.Replace("EnviarLoteRpsResposta", "ConsultarLoteRpsResposta");
            }
            else { 
            // pega o protocolo
            int iPosIni = resposta.IndexOf("<Protocolo>") + 11;
            int iPosFim = resposta.IndexOf("</Protocolo>");
            string protocolo = resposta.Substring(iPosIni, iPosFim - iPosIni);

            // Builds the query request from the send request. It copies the provider's CpfCnpj
            // value, its element kind and the municipal registration, and adds the protocol taken
            // from the answer.
            BeltaroConsultarLoteRpsEnvio consultar = new BeltaroConsultarLoteRpsEnvio();
            consultar.ConsultarLoteRpsEnvio = new nfsetipos.ConsultarLoteRpsEnvio();
            consultar.ConsultarLoteRpsEnvio.Prestador = new nfsetipos.tcIdentificacaoPrestador();
            consultar.ConsultarLoteRpsEnvio.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
            consultar.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item =
                envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;
            consultar.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.ItemElementName =
                envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.ItemElementName;
            consultar.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal =
                envio.EnviarLoteRpsEnvio.LoteRps.InscricaoMunicipal;
            consultar.ConsultarLoteRpsEnvio.Protocolo = protocolo;

            // Status starts at 1. When tentativas is zero or negative the loop never runs, and the
            // fixed "not processed yet" answer below is produced without any query.
            int situacao = 1;
            // Every attempt that does not end the loop sleeps, including the last one. For
            // example, tentativas 3 and intervalo 5 can wait up to 15 seconds before giving up.
            for (int i = 1; i <= tentativas; i++)
            {
                // pega a situacao
                situacao = this.ConsultarSituacaoLoteRps(consultar, url,
                    certificado, ref resposta);

                Log.WriteLine("Situacao: " + situacao);

                // Considera Processado com Aviso na consulta sincrona chamada pelo integrador na geração.
                if (situacao == 3 || situacao == 4)
                    break;
                else
                    Thread.Sleep(intervalo * 1000);
            }

            // Only 1 and 2 count as unfinished. Any other code left after the loop, not only 3 or
            // 4, goes on to the full batch query.
            if (situacao == 1 || situacao == 2)
            {
                // This answer is built by hand without a namespace declaration.
                // BeltaroConsultarLoteRps, by contrast, declares a default namespace on the same
                // root element.
                resposta = "<ConsultarLoteRpsResposta><ListaMensagemRetorno>" +
                    "<MensagemRetorno><Codigo>E99</Codigo>" +
                    "<Mensagem>O lote ainda não foi processado</Mensagem>" +
                    "<Correcao>Consulte o lote novamente mais tarde</Correcao>" +
                    "</MensagemRetorno></ListaMensagemRetorno>" +
                    "</ConsultarLoteRpsResposta>";
            }
            else
            {
                // pega o resultado
                BeltaroConsultarLoteRps(consultar, url, certificado, ref resposta);
            }
            }
        }

        /// <summary>
        /// Posts a raw SOAP request for the batch result and rebuilds a common-model
        /// ConsultarLoteRpsResposta. When an invoice number comes back, it also writes two control
        /// files. Those files are what BeltaroConsultarNfse and BeltaroConsultarNfseRps later read.
        /// </summary>
        public void BeltaroConsultarLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url,
                                    X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("dradanix BeltaroConsultarLoteRps " + VERSAO);
            
            //IMPLEMENTAÇÃO DO WEBSERVICE ANTIGO
            string soap = "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:el=\"http://des36.el.com.br:8080/el-issonline/\"><soapenv:Header/><soapenv:Body>" +
              "<el:ConsultarLoteRpsEnvio><identificacaoPrestador>" +
              ""+ envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item +"" +
              "</identificacaoPrestador><numeroProtocolo>" +
              "" + envio.ConsultarLoteRpsEnvio.Protocolo + "" +
              "</numeroProtocolo></el:ConsultarLoteRpsEnvio></soapenv:Body></soapenv:Envelope>";

            // Transmite is called outside the try below, so a network failure or HTTP error status
            // reaches the caller instead of becoming the status-1 answer.
            string respTmp = Transmite(url, certificado, "el:ConsultarLoteRpsEnvio", soap);
            Log.WriteLine("RESPOSTA ORIGINAL: " + respTmp);

            try
            {
           
                XmlDocument ret = new XmlDocument();
                // With no resolver set, references to external DTDs or entities in the answer are
                // not fetched.
                ret.XmlResolver = null;
                ret.LoadXml(respTmp);
                // The "*" namespace argument matches by local name in any namespace, so the
                // prefixes the service uses do not matter. Only the first match of each list is
                // used for dates, idNota and numero.
                XmlNodeList dt = ret.GetElementsByTagName("dataProcessamento", "*");
                XmlNodeList idNota = ret.GetElementsByTagName("idNota", "*");
                XmlNodeList num = ret.GetElementsByTagName("numero", "*");
                // Rebuilds the protocol file name exactly as BeltaroEnviarLoteRps does, including
                // Int64.Parse. A protocol of "00042" and one of "42" therefore open the same file,
                // and a non-numeric protocol throws into the catch.
                string sCaminho = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + "." +
                            Int64.Parse(envio.ConsultarLoteRpsEnvio.Protocolo).ToString();
                // The protocol file written by BeltaroEnviarLoteRps must exist. If it does not,
                // the catch below returns status 1 with the exception text.
                StreamReader sr = new StreamReader(CaminhoControle(sCaminho));
                // Only the first three lines are read: RPS number, series and type. The stored
                // issue date is not needed here.
                string sNumero = sr.ReadLine();
                string sSerie = sr.ReadLine();
                string sTipo = sr.ReadLine();
                sr.Close();
                string listaMsg = "";

                XmlNodeList numRps = ret.GetElementsByTagName("IdentificacaoRps", "*");
                // Filled by the message loops below. Each matching message overwrites it, so the
                // last message read decides the status.
                string sSituacao = "";

                // Any numero element counts as success. idNota and dataProcessamento are then
                // expected too; if one is missing, its lookup returns null and the exception ends
                // in the status-1 catch.
                if (num != null && num.Count > 0)
                {

                    // The number that retornaNumeroNfse returns is used in the answer and in the
                    // per-RPS file. Int64.Parse of it also names the per-invoice file.
                    string sNomeArqNfse = Funcoes.FunGenericas.retornaNumeroNfse(num[0].InnerText);
                    // Situacao 4 with one invoice. idNota fills both the Id attribute and
                    // CodigoVerificacao. dataProcessamento fills the invoice issue date, the RPS
                    // issue date and Competencia, and the RPS Status is always 0.
                    resposta = "<?xml version=\"1.0\"?><ConsultarLoteRpsResposta xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>4</Situacao><ListaNfse><CompNfse><Nfse><InfNfse Id=\""+ idNota[0].InnerText +"\"><Numero>"+ sNomeArqNfse +"</Numero><CodigoVerificacao>"+ idNota[0].InnerText +"</CodigoVerificacao>"+
                        "<DataEmissao>" + dt[0].InnerText + "</DataEmissao><DeclaracaoPrestacaoServico><InfDeclaracaoPrestacaoServico><Rps><IdentificacaoRps><Numero>" + sNumero + "</Numero><Serie>" + sSerie + "</Serie>" +
                        "<Tipo>" + sTipo + "</Tipo></IdentificacaoRps><DataEmissao>" + dt[0].InnerText + "</DataEmissao><Status>0</Status></Rps><Competencia>" + dt[0].InnerText + "</Competencia>" +
                        "</InfDeclaracaoPrestacaoServico></DeclaracaoPrestacaoServico></InfNfse></Nfse></CompNfse></ListaNfse></ConsultarLoteRpsResposta>";
                    // Per-RPS file "<cpfcnpj>.<numero>.<serie>.<tipo>". Its name must match the
                    // one BeltaroConsultarNfseRps builds from the request.
                    sCaminho = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + "." + sNumero +
                            "." + sSerie + "." + sTipo;
                    // Seven-line layout: RPS number, series, type, processing date, invoice
                    // number, processing date again, idNota. BeltaroConsultarNfse and
                    // BeltaroConsultarNfseRps read the lines in this order and parse the fourth
                    // and sixth as dates.
                    StreamWriter sw =
                                    new StreamWriter(CaminhoControle(sCaminho));
                    sw.WriteLine(sNumero);
                    sw.WriteLine(sSerie);
                    sw.WriteLine(sTipo);
                    sw.WriteLine(dt[0].InnerText);
                    sw.WriteLine(sNomeArqNfse);
                    sw.WriteLine(dt[0].InnerText);
                    sw.WriteLine(idNota[0].InnerText);
                    sw.Close();
                    // Per-invoice file "<cpfcnpj>.nfse<number>", with the number passed through
                    // Int64.Parse. For example "00042" gives "nfse42". BeltaroConsultarNfse
                    // normalises the same way.
                    sCaminho = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + ".nfse" +
                                Int64.Parse(sNomeArqNfse).ToString();
                    // The per-invoice file gets the same seven lines, so a lookup by invoice
                    // number and one by RPS return the same data. A file of the same name is
                    // overwritten.
                    sw =
                    new StreamWriter(CaminhoControle(sCaminho));
                    sw.WriteLine(sNumero);
                    sw.WriteLine(sSerie);
                    sw.WriteLine(sTipo);
                    sw.WriteLine(dt[0].InnerText);
                    sw.WriteLine(sNomeArqNfse);
                    sw.WriteLine(dt[0].InnerText);
                    sw.WriteLine(idNota[0].InnerText);
                    sw.Close();
                }
                else
                {
                    if (num == null || num.Count == 0)
                    {
                        // These two lists are only checked for being empty. When both are, E999 is
                        // written first and any codes found below are appended after it.
                        XmlNodeList MensagemRetorno = ret.GetElementsByTagName("MensagemRetorno", "*");
                        XmlNodeList ReturnLote = ret.GetElementsByTagName("return", "*");

                        if ((MensagemRetorno.Count == 0) && (ReturnLote.Count == 0))
                        {                            
                            listaMsg = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Resposta da Prefeitura retornada vazia</Mensagem><Correcao>Verefique se os campos enviados estão com o número corretos de caracteres a ser enviados!</Correcao></MensagemRetorno>";            
                        }


                        // Tag names are case-sensitive: "Codigo" and "Mensagem" are capitalised,
                        // "mensagens" is lower-case.
                        XmlNodeList Codigo = ret.GetElementsByTagName("Codigo", "*");
                        XmlNodeList Mensagem = ret.GetElementsByTagName("Mensagem", "*");
                        XmlNodeList Correcao = ret.GetElementsByTagName("correcao", "*");
                        XmlNodeList itemMensagem = ret.GetElementsByTagName("mensagens", "*");

                        //Logica válida pois a chave retornada em alguns casos estão apenas com os campos de codigo e mensagem
                        for (int i = 0; i < Codigo.Count; i++)
                        {                            
                            // The i-th Codigo is paired with the i-th Mensagem, so the answer must
                            // list a message for each code in the same order. EL57 sets status 2
                            // (pending), any other non-blank code sets 3, and a blank code adds
                            // nothing.
                            if (Codigo[i].InnerText.Trim().Equals("EL57"))
                            {
                                listaMsg = listaMsg + "<MensagemRetorno><Codigo>" + Codigo[i].InnerText + "</Codigo><Mensagem>" +
                                         Mensagem[i].InnerText + "</Mensagem></MensagemRetorno>";
                                sSituacao = "2";
                                Log.WriteLine("RESP " + listaMsg);     
                            }                            
                            else if (!Codigo[i].InnerText.Trim().Equals("")){       
                                listaMsg = listaMsg + "<MensagemRetorno><Codigo>" + Codigo[i].InnerText + "</Codigo><Mensagem>" +
                                         Mensagem[i].InnerText + "</Mensagem></MensagemRetorno>";
                                sSituacao = "3";
                                Log.WriteLine("RESP " + listaMsg);     
                            }                            
                        }


                        //Logica válida pois a chave retornada em alguns casos estão apenas com os campos de codigo e mensagem
                        for (int i = 0; i < itemMensagem.Count; i++)
                        {

                            if (itemMensagem[i] != null && !itemMensagem[i].InnerText.Equals(""))
                            {                                
                                // The code is the text before the first hyphen, trimmed. For "EL68
                                // - texto" the code is "EL68", and the whole text is kept as
                                // Mensagem.
                                string[] items = itemMensagem[i].InnerText.Split('-');
                                string strCodigo = items[0].Trim();

                                // EL68 is treated like EL57 above and sets status 2. Because this
                                // loop runs after the Codigo loop, its messages decide the final
                                // status whenever it finds any.
                                if (strCodigo.Equals("EL68"))
                                {
                                    listaMsg = listaMsg + "<MensagemRetorno><Codigo>" + strCodigo + "</Codigo><Mensagem>" +
                                         itemMensagem[i].InnerText + "</Mensagem></MensagemRetorno>";
                                    sSituacao = "2";
                                    Log.WriteLine("RESP " + listaMsg);
                                }                        
                                else if (!strCodigo.Equals(""))
                                {                                    
                                    listaMsg = listaMsg + "<MensagemRetorno><Codigo>" + strCodigo + "</Codigo><Mensagem>" +
                                         itemMensagem[i].InnerText + "</Mensagem></MensagemRetorno>";
                                    sSituacao = "3";
                                }

                                Log.WriteLine("RESP " + listaMsg);   
                            }                          
                        }
                    }
                    else
                    {
                        listaMsg = "<MensagemRetorno><Codigo>E999</Codigo><Mensagem>Lote ainda não processado.</Mensagem><Correcao>Realize a Consulta do Lote mais tarde!</Correcao></MensagemRetorno>";
                        sSituacao = "2";                        
                    }

                    // If no code was found, sSituacao is still empty and the Situacao element is
                    // written with no value.
                    resposta = "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>" + sSituacao + "</Situacao><ListaMensagemRetorno>" + listaMsg +"</ListaMensagemRetorno></ConsultarLoteRpsResposta>";
                }
            }
            catch (Exception ex)
            {
                // Reached for malformed XML, a missing or unreadable protocol file, a non-numeric
                // protocol or a missing idNota or dataProcessamento.
                Log.WriteLine("Nota com erro 2: catch " + ex.Message);
                // Any parsing or file error becomes status 1 with E99, and the exception message
                // is placed, escaped, inside Mensagem.
                resposta = "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>1</Situacao><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>" + System.Security.SecurityElement.Escape(ex.Message) + "</Mensagem><Correcao>Verficiar Log do integrador para identificar erro.</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
            }

        }       

        /// <summary>
        /// Cancels one NFS-e after normalising its number. On success it serialises a confirmation
        /// built from the request; otherwise it serialises one message per service message. No
        /// exception is caught, so resposta is assigned only when the method completes normally.
        /// </summary>
        public void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url,
                                     X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("dradanix BeltaroCancelarNfse " + VERSAO);

            //IMPLEMENTAÇÃO DO WEBSERVICE ANTIGO
            sydavia.RpsServiceService svc = new RpsServiceService();
            svc.Url = url;

            // Força o envio TLS 1.2 para comunicação com o servidor.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Unlike Transmite, this scheme check is case-sensitive, so a url starting "HTTPS"
            // gets no certificate.
            if (url.StartsWith("https"))
                svc.ClientCertificates.Add(certificado);

            string cnpj =
                envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            string numeroNfse =
                envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;

            Log.WriteLine("Número a ser cancelado Origem: " + numeroNfse);

            // When this parameter is false, the number goes through retornaNumeroNfse. When it is
            // true, it is either kept as it is or rebuilt to the length set in TAM_NRO_ABRAF.
            if (!Funcoes.FunGenericas.CarregaParamNumeroNotaPrefeitura(cnpj))
            {
                // retira os zeros a esquerda do numero do RPS
                numeroNfse = Funcoes.FunGenericas.retornaNumeroNfse(numeroNfse);
            }
            else
            {
                // Aceita o Número da NFSe com tamanho maior: mantém os 4 primeiros dígitos (ano)
                // e completa o restante com zeros à esquerda até o tamanho configurado.

                string strTamanhoNumeroAbraf =
                    FunGenericas.BuscaComplementosConfigurador(cnpj, "TAM_NRO_ABRAF");

                int iTamanhoNumeroAbraf = 0;

                // A missing or non-numeric TAM_NRO_ABRAF leaves the number as received.
                if (int.TryParse(strTamanhoNumeroAbraf, out iTamanhoNumeroAbraf))
                {
                    // The rebuild needs a configured length above 5 and a trimmed number longer
                    // than 11 characters. Shorter numbers are sent unchanged.
                    if ((iTamanhoNumeroAbraf > 5) && (numeroNfse.Trim().Length > 11))
                    {

                        string strInicioNumero = numeroNfse.Substring(0, 4);
                        string strFinalNumero = Int64.Parse(numeroNfse.Substring(4)).ToString();

                        // Example: "202500000000123" with length 11 keeps "2025", parses the rest
                        // to "123", pads it to 7 characters and yields "20250000123".
                        numeroNfse = strInicioNumero + strFinalNumero.PadLeft(iTamanhoNumeroAbraf - 4, '0');
                    }
                }
            }

            Log.WriteLine("Número a ser cancelado Final:  " + numeroNfse);

            // cancela a nota
            sydavia.nfseRpsResposta respNF = svc.CancelarNfseEnvio(cnpj, numeroNfse);

            ServicePointManager.Expect100Continue = false;

            nfsetipos.CancelarNfseResposta resp = new nfsetipos.CancelarNfseResposta();
            // A returned invoice object is the only success test; whatever messages come with it
            // are ignored.
            if (respNF.nfeRpsNotaFiscal != null)
            {
                                  
                nfsetipos.RetCancelamento retorno = new nfsetipos.RetCancelamento();
                retorno.NfseCancelamento = new nfsetipos.tcCancelamentoNfse[1];
                retorno.NfseCancelamento[0] = new nfsetipos.tcCancelamentoNfse();
                // The confirmation version is fixed at "2.01" whatever the service returns.
                retorno.NfseCancelamento[0].versao = "2.01";
                retorno.NfseCancelamento[0].Confirmacao =
                     new nfsetipos.tcConfirmacaoCancelamento();
                // DataHora is this machine's local clock when the answer is built, not a time
                // reported by the service.
                retorno.NfseCancelamento[0].Confirmacao.DataHora =
                     System.DateTime.Now;
                retorno.NfseCancelamento[0].Confirmacao.Pedido =
                    new nfsetipos.tcPedidoCancelamento();
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento =
                    new nfsetipos.tcInfPedidoCancelamento();
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.IdentificacaoNfse =
                     new nfsetipos.tcIdentificacaoNfse();
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj =
                     new nfsetipos.tcCpfCnpj();
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item =
                     envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.ItemElementName =
                     envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.ItemElementName;
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal =
                     envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal;
                // The confirmation carries the normalised number that was sent, which can differ
                // from the number in the request.
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero =
                     numeroNfse;
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio =
                    envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio;
                // Leaving CodigoCancelamentoSpecified false keeps CodigoCancelamento out of the
                // serialised confirmation.
                retorno.NfseCancelamento[0].Confirmacao.Pedido.InfPedidoCancelamento.CodigoCancelamentoSpecified = false;
                
                resp.Item = retorno;
            }
            else
            {
                nfsetipos.ListaMensagemRetorno listaRetorno = new nfsetipos.ListaMensagemRetorno();
                if (respNF.mensagens != null)
                {
                    listaRetorno.MensagemRetorno = new nfsetipos.tcMensagemRetorno[respNF.mensagens.Length];
                    for (int i = 0; i < respNF.mensagens.Length; i++)
                    {
                        // Messages starting with EL74 are replaced by E79 and a fixed text, so the
                        // service's own wording for that case is dropped.
                        if (respNF.mensagens[i].Substring(0, 4) == "EL74")
                        {
                            listaRetorno.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                            listaRetorno.MensagemRetorno[i].Codigo = "E79";
                            listaRetorno.MensagemRetorno[i].Mensagem = "Essa NFS-e já está cancelada";
                            listaRetorno.MensagemRetorno[i].Correcao =
                                                        "Verificar retorno da Prefeitura";
                        }
                        else
                        {
                            listaRetorno.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                            listaRetorno.MensagemRetorno[i].Codigo = "E99";
                            listaRetorno.MensagemRetorno[i].Mensagem = respNF.mensagens[i];
                            listaRetorno.MensagemRetorno[i].Correcao =
                                                        "Verificar retorno da Prefeitura";
                        }
                    }
                }
                else 
                {
                    // With no invoice and no messages, a single generic E99 entry is returned.
                    listaRetorno.MensagemRetorno = new nfsetipos.tcMensagemRetorno[1];
                    listaRetorno.MensagemRetorno[0] = new nfsetipos.tcMensagemRetorno();
                    listaRetorno.MensagemRetorno[0].Codigo = "E99";
                    listaRetorno.MensagemRetorno[0].Mensagem = "Retorno Beltaro: xml retornado com conteúdo nulo ou com erro de excessão.";
                    listaRetorno.MensagemRetorno[0].Correcao =
                                                "Verificar retorno da Prefeitura";
                }
                resp.Item = listaRetorno;
            }

            // converte retorno para xml
            Stream str = new MemoryStream(512000);
            XmlSerializer serial = new XmlSerializer(typeof(nfsetipos.CancelarNfseResposta));
            serial.Serialize(str, resp);
            str.Seek(0, SeekOrigin.Begin);


            byte[] bytResp = new byte[str.Length];
            str.Read(bytResp, 0, (int)str.Length);
            resposta = System.Text.Encoding.UTF8.GetString(bytResp);
        }

        /// <summary>
        /// Answers a number-range query only from the per-invoice control file written by
        /// BeltaroConsultarLoteRps. It reads only NumeroNfseInicial and makes no service call.
        /// </summary>
        public void BeltaroConsultarNfse(BeltaroConsultarNfseEnvio envio, string url,
                                      X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("dradanix BeltaroConsultarNfse " + VERSAO);

            nfsetipos.ConsultarNfseFaixaResposta retorno = new nfsetipos.ConsultarNfseFaixaResposta();
            // The number is normalised like the file name written in BeltaroConsultarLoteRps. Both
            // go through the same parameter check and then Int64.Parse.
            string numeroNfse =
                  VerificaNumeroNfseParam(
                  envio.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item,
                  envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial);
          
            // Int64.Parse runs before the try, so a non-numeric number reaches the caller as an
            // exception instead of an E99 answer. For example, "000042" gives the name
            // "<cpfcnpj>.nfse42".
            string nomeArq = envio.ConsultarNfseFaixaEnvio.Prestador.CpfCnpj.Item + ".nfse" +
                                Int64.Parse(numeroNfse).ToString();

            StreamReader sr = null;
            try
            {
                // A missing file throws here and becomes a single E99 entry carrying the exception
                // message.
                sr = new StreamReader(CaminhoControle(nomeArq));
                string sNumero = sr.ReadLine();
                string sSerie = sr.ReadLine();
                string sTipo = sr.ReadLine();
                // Convert.ToDateTime uses the current culture. The stored text is whatever the
                // service sent as dataProcessamento, so parsing depends on the process culture.
                DateTime dtRps = System.Convert.ToDateTime(sr.ReadLine());
                string sNumeroNfse = sr.ReadLine();
                DateTime dtEmissao = System.Convert.ToDateTime(sr.ReadLine());
                string sCodigoVerifi = sr.ReadLine();
                sr.Close();
                nfsetipos.ConsultarNfseFaixaRespostaListaNfse lista = new nfsetipos.ConsultarNfseFaixaRespostaListaNfse();
                lista.CompNfse = new nfsetipos.tcCompNfse[1];
                lista.CompNfse[0] = new nfsetipos.tcCompNfse();
                lista.CompNfse[0].Nfse = new nfsetipos.tcNfse();
                lista.CompNfse[0].Nfse.InfNfse = new nfsetipos.tcInfNfse();

                lista.CompNfse[0].Nfse.InfNfse.Numero = sNumeroNfse;
                lista.CompNfse[0].Nfse.InfNfse.CodigoVerificacao = sCodigoVerifi;
                // The invoice issue date comes from the fourth stored line, the processing date.
                lista.CompNfse[0].Nfse.InfNfse.DataEmissao = dtRps;
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico =
                    new nfsetipos.tcDeclaracaoPrestacaoServico();
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico =
                    new nfsetipos.tcInfDeclaracaoPrestacaoServico();
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps =
                    new nfsetipos.tcInfRps();
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps =
                     new nfsetipos.tcIdentificacaoRps();
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero = sNumero;
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie = sSerie;
                // The stored type text must parse as a signed byte; otherwise the catch answers
                // E99.
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Tipo = sbyte.Parse(sTipo);
                // The control file stores neither flag, so both are always answered as Nao.
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.OptanteSimplesNacional = (sbyte)nfsetipos.SimNao.Nao;
                lista.CompNfse[0].Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.IncentivoFiscal = (sbyte)nfsetipos.SimNao.Nao;
                retorno.Item = lista;
            }
            catch (Exception erro)
            {
                Log.WriteLine("Erro ConsultarNfse" + erro.Message);
                nfsetipos.ListaMensagemRetorno listaRetorno = new nfsetipos.ListaMensagemRetorno();
                listaRetorno.MensagemRetorno = new nfsetipos.tcMensagemRetorno[1];
                listaRetorno.MensagemRetorno[0] = new nfsetipos.tcMensagemRetorno();
                listaRetorno.MensagemRetorno[0].Codigo = "E99";
                listaRetorno.MensagemRetorno[0].Mensagem = erro.Message;
                listaRetorno.MensagemRetorno[0].Correcao = "Verificar retorno Prefeitura";
                retorno.Item = listaRetorno;
            }
            finally
            {
                // The control file is released also when one of its lines fails to parse.
                if (sr != null)
                    sr.Close();
            }

            // converte retorno para xml
            Stream str = new MemoryStream(512000);
            XmlSerializer serial = new XmlSerializer(typeof(nfsetipos.ConsultarNfseFaixaResposta));
            serial.Serialize(str, retorno);
            str.Seek(0, SeekOrigin.Begin);

            byte[] bytResp = new byte[str.Length];
            str.Read(bytResp, 0, (int)str.Length);
            resposta = System.Text.Encoding.UTF8.GetString(bytResp);
            
        }

        /// <summary>
        /// Answers an RPS query from the per-RPS control file, without calling the service. The
        /// file name is built from the request's number, series and type, with the number passed
        /// through Int64.Parse as BeltaroEnviarLoteRps writes it, so leading zeros do not matter.
        /// </summary>
        public void BeltaroConsultarNfseRps(BeltaroConsultarNfseRpsEnvio envio, string url,
                                         X509Certificate2 certificado, ref string resposta)
        {
            Log.WriteLine("dradanix BeltaroConsultarNfseRps " + VERSAO);

            nfsetipos.ConsultarNfseRpsResposta retorno = new nfsetipos.ConsultarNfseRpsResposta();

            // Example: number "000015", series "A" and type 1 give "<cpfcnpj>.15.A.1". This
            // matches the name BeltaroConsultarLoteRps writes from the protocol file. A
            // non-numeric number throws before the try.
            string nomeArq = envio.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item + "." +
                            Int64.Parse(envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero).ToString() + "." +
                            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Serie + "." +
                            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Tipo;

            StreamReader sr = null;
            try
            {
                // A missing per-RPS file, which is the case until a batch query has returned an
                // invoice number, ends in the E99 catch.
                sr = new StreamReader(CaminhoControle(nomeArq));
                string sNumero = sr.ReadLine();
                string sSerie = sr.ReadLine();
                string sTipo = sr.ReadLine();
                DateTime dtRps = System.Convert.ToDateTime(sr.ReadLine());
                string sNumeroNfse = sr.ReadLine();
                DateTime dtEmissao = System.Convert.ToDateTime(sr.ReadLine());
                string sCodigoVerifi = sr.ReadLine();
                sr.Close();
                // A single CompNfse is returned here, unlike the list built by the range query.
                nfsetipos.tcCompNfse lista = new nfsetipos.tcCompNfse();
                lista.Nfse = new nfsetipos.tcNfse();
                lista.Nfse.InfNfse = new nfsetipos.tcInfNfse();
                
                lista.Nfse.InfNfse.Numero = sNumeroNfse;
                lista.Nfse.InfNfse.CodigoVerificacao = sCodigoVerifi;
                lista.Nfse.InfNfse.DataEmissao = dtRps;
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico = new nfsetipos.tcDeclaracaoPrestacaoServico();
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new nfsetipos.tcInfDeclaracaoPrestacaoServico();
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps = new nfsetipos.tcInfRps();
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps =
                     new nfsetipos.tcIdentificacaoRps();
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Numero = sNumero;
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Serie = sSerie;
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.Rps.IdentificacaoRps.Tipo = sbyte.Parse(sTipo);
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.OptanteSimplesNacional = (sbyte)nfsetipos.SimNao.Nao;
                lista.Nfse.InfNfse.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico.IncentivoFiscal = (sbyte)nfsetipos.SimNao.Nao;
                
                retorno.Item = lista;
            }
            catch (Exception erro)
            {
                Log.WriteLine("Erro ConsultarNfseRps" + erro.Message);

                nfsetipos.ListaMensagemRetorno listaRetorno = new nfsetipos.ListaMensagemRetorno();
                listaRetorno.MensagemRetorno = new nfsetipos.tcMensagemRetorno[1];
                listaRetorno.MensagemRetorno[0] = new nfsetipos.tcMensagemRetorno();
                listaRetorno.MensagemRetorno[0].Codigo = "E99";
                listaRetorno.MensagemRetorno[0].Mensagem = erro.Message;
                listaRetorno.MensagemRetorno[0].Correcao = "Verificar retorno da Prefeitura";
                retorno.Item = listaRetorno;
            }
            finally
            {
                // The control file is released also when one of its lines fails to parse.
                if (sr != null)
                    sr.Close();
            }

            // converte retorno para xml
            Stream str = new MemoryStream(512000);
            XmlSerializer serial = new XmlSerializer(typeof(nfsetipos.ConsultarNfseRpsResposta));
            serial.Serialize(str, retorno);
            str.Seek(0, SeekOrigin.Begin);

            byte[] bytResp = new byte[str.Length];
            str.Read(bytResp, 0, (int)str.Length);
            resposta = System.Text.Encoding.UTF8.GetString(bytResp);
        }

        /// <summary>
        /// Each call builds a new proxy and attaches the certificate only for https. Exceptions
        /// from the status call are not caught and propagate out of the polling loop in
        /// BeltaroEnviarLoteRpsSincrono.
        /// </summary>
        private int ConsultarSituacaoLoteRps(nfsetipos.BeltaroConsultarLoteRpsEnvio envio,
            string url, X509Certificate2 certificado, ref string resposta)
        {
            RpsServiceService svc = new RpsServiceService();
            svc.Url = url;

            if (url.StartsWith("https"))
                svc.ClientCertificates.Add(certificado);

            // Força o envio TLS 1.2 para comunicação com o servidor.
            ServicePointManager.Expect100Continue = false;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            situacaoLoteRps respNFSe = svc.ConsultarSituacaoLoteRpsEnvio(
                envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item,
                envio.ConsultarLoteRpsEnvio.Protocolo);

            // The service's status code is returned unchanged. The caller stops polling on 3 or 4
            // and treats 1 or 2 as unfinished.
            return respNFSe.situacaoLoteRps1;
        }

        /// <summary>
        /// Maps the common-model batch, together with the lot and RPS complements in envio, to
        /// nfse_el.tcLoteRps. Service items come from envio.ComplementoServicos matched by RPS
        /// number, not from the RPS itself, and the RPS total and net value are recomputed from
        /// those items.
        /// </summary>
        public nfse_el.tcLoteRps ConverteEnviarLoteRpsEnvio(nfsetipos.EnviarLoteRpsEnvio orig, BeltaroEnviarLoteRpsEnvio envio, string hash)
        {
            nfse_el.tcLoteRps dest = new nfse_el.tcLoteRps();

            // GERA SHA1 ID PARA O LOTE
            dest.Id = Funcoes.FunGenericas.CriptografaSHA1(orig.LoteRps.Id.PadLeft(15, '0'));
            
            dest.NumeroLote = orig.LoteRps.NumeroLote;
            // QuantidadeRps sizes the destination array and bounds the loop, so
            // orig.LoteRps.ListaRps must hold at least that many entries.
            dest.QuantidadeRps = orig.LoteRps.QuantidadeRps.ToString();
            dest.IdentificacaoPrestador = new nfse_el.tcIdentificacaoPrestador();
            dest.IdentificacaoPrestador.CpfCnpj = orig.LoteRps.CpfCnpj.Item;
            // The provider indication is always 2, here and on each RPS. The taker's indication
            // below depends on whether its document is a Cnpj.
            dest.IdentificacaoPrestador.IndicacaoCpfCnpj = 2;
            dest.IdentificacaoPrestador.InscricaoMunicipal =
                orig.LoteRps.InscricaoMunicipal;
            dest.ListaRps = new nfse_el.tcRps[orig.LoteRps.QuantidadeRps];

            for (int i = 0; i < orig.LoteRps.QuantidadeRps; i++)
            {
                dest.ListaRps[i] = new nfse_el.tcRps();
                
                nfsetipos.tcInfDeclaracaoPrestacaoServico infoPrestacaoOrig =
                    orig.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico;
                
                // rpsOrig supplies the RPS id, issue date and identification. LocalPrestacao is
                // "2" when the provider's complement city code equals the service city code, "1"
                // when they differ, and "2" when the lot has no provider address.
                nfsetipos.tcInfRps rpsOrig = infoPrestacaoOrig.Rps;

                // GERA SHA1 ID PARA O RPS
                dest.ListaRps[i].Id = Funcoes.FunGenericas.CriptografaSHA1(rpsOrig.Id.PadLeft(15, '0'));

                // colocado no complemento do lote
                if (envio.ComplementoLote != null &&
                    envio.ComplementoLote.DadosPrestador != null &&
                    envio.ComplementoLote.DadosPrestador.Endereco != null)
                    dest.ListaRps[i].LocalPrestacao =
                        (envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio ==
                        infoPrestacaoOrig.Servico.CodigoMunicipio) ? "2" : "1";
                else
                    dest.ListaRps[i].LocalPrestacao = "2";
                // Retained ISS maps to 2; any other value maps to 1.
                dest.ListaRps[i].IssRetido =
                    (infoPrestacaoOrig.Servico.IssRetido == IssRetido.Sim ? (sbyte)2 : (sbyte)1);

                CultureInfo provider = CultureInfo.InvariantCulture;

                // Formats the issue date and parses it back with the invariant culture and a zero
                // time, which keeps day, month and year and drops the time of day.
                dest.ListaRps[i].DataEmissao = DateTime.ParseExact(
                    rpsOrig.DataEmissao.ToString("dd/MM/yyyy") + " 00:00:00",
                    "dd/M/yyyy hh:mm:ss", provider);

                dest.ListaRps[i].IdentificacaoRps = new nfse_el.tcIdentificacaoRps();
                dest.ListaRps[i].IdentificacaoRps.Numero = rpsOrig.IdentificacaoRps.Numero;
                dest.ListaRps[i].IdentificacaoRps.Serie = rpsOrig.IdentificacaoRps.Serie;
                dest.ListaRps[i].IdentificacaoRps.Tipo = rpsOrig.IdentificacaoRps.Tipo;
                dest.ListaRps[i].DadosPrestador = new nfse_el.tcDadosPrestador();
                dest.ListaRps[i].DadosPrestador.IdentificacaoPrestador = new nfse_el.tcIdentificacaoPrestador();
                dest.ListaRps[i].DadosPrestador.IdentificacaoPrestador.CpfCnpj =
                    infoPrestacaoOrig.Prestador.CpfCnpj.Item;
                dest.ListaRps[i].DadosPrestador.IdentificacaoPrestador.IndicacaoCpfCnpj = 2;
                dest.ListaRps[i].DadosPrestador.IdentificacaoPrestador.InscricaoMunicipal =
                    infoPrestacaoOrig.Prestador.InscricaoMunicipal;
                if (envio.ComplementoLote != null &&
                    envio.ComplementoLote.DadosPrestador != null)
                {
                    dest.ListaRps[i].DadosPrestador.RazaoSocial =
                        envio.ComplementoLote.DadosPrestador.RazaoSocial;

                    dest.ListaRps[i].DadosPrestador.NomeFantasia =
                        envio.ComplementoLote.DadosPrestador.NomeFantasia;
                }
                // Looked up once per RPS with the lot's CpfCnpj, so every RPS of a batch gets the
                // same configured value.
                string valor = Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.LoteRps.CpfCnpj.Item,
                   "IncentivadorCultural");

                valor = valor.ToLower();

                // An empty setting falls back to the RPS's IncentivoFiscal. Otherwise "sim" in any
                // letter case gives Sim and any other text gives Nao.
                if (!valor.Equals(""))
                {                    

                    if (valor.Equals("sim"))
                    {
                        dest.ListaRps[i].DadosPrestador.IncentivadorCultural = (sbyte)(SimNao.Sim);
                    }
                    else
                    {
                        dest.ListaRps[i].DadosPrestador.IncentivadorCultural = (sbyte)(SimNao.Nao);
                    }    
                }
                else
                {
                    dest.ListaRps[i].DadosPrestador.IncentivadorCultural =
                        infoPrestacaoOrig.IncentivoFiscal;
                }

                dest.ListaRps[i].DadosPrestador.OptanteSimplesNacional =
                    infoPrestacaoOrig.OptanteSimplesNacional;
                
                // Exigibilidade 1 and 4 map to 1, 2 and 3 map to 3, and 5, 6 and 7 map to 4, 5 and
                // 6. Any other value leaves NaturezaOperacao at its default.
                switch (infoPrestacaoOrig.Servico.ExigibilidadeISS)
                {
                    case 1:
                    case 4:
                        dest.ListaRps[i].DadosPrestador.NaturezaOperacao = 1;
                        break;
                    case 2:
                    case 3:
                        dest.ListaRps[i].DadosPrestador.NaturezaOperacao = 3;
                        break;
                    case 5:
                        dest.ListaRps[i].DadosPrestador.NaturezaOperacao = 4;
                        break;
                    case 6:
                        dest.ListaRps[i].DadosPrestador.NaturezaOperacao = 5;
                        break;
                    case 7:
                        dest.ListaRps[i].DadosPrestador.NaturezaOperacao = 6;
                        break;
                }                

                dest.ListaRps[i].DadosPrestador.RegimeEspecialTributacao =
                    infoPrestacaoOrig.RegimeEspecialTributacao;

               
                // endereco prestador
                // colocado no complemento do lote
                if (envio.ComplementoLote != null &&
                    envio.ComplementoLote.DadosPrestador != null &&
                    envio.ComplementoLote.DadosPrestador.Endereco != null)
                {
                    //preenche endereco do prestador
                    dest.ListaRps[i].DadosPrestador.Endereco = new nfse_el.tcEndereco();
                    // The provider address comes from the lot complement, and the city name from
                    // NomeMunicipioPrestador rather than from the address.
                    dest.ListaRps[i].DadosPrestador.Endereco.Logradouro =
                        envio.ComplementoLote.DadosPrestador.Endereco.Endereco;
                    dest.ListaRps[i].DadosPrestador.Endereco.LogradouroNumero =
                        envio.ComplementoLote.DadosPrestador.Endereco.Numero;
                    dest.ListaRps[i].DadosPrestador.Endereco.Bairro =
                        envio.ComplementoLote.DadosPrestador.Endereco.Bairro;
                    dest.ListaRps[i].DadosPrestador.Endereco.CodigoMunicipio =
                        envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio;
                    dest.ListaRps[i].DadosPrestador.Endereco.Municipio =
                        envio.ComplementoLote.NomeMunicipioPrestador;
                    dest.ListaRps[i].DadosPrestador.Endereco.Uf =
                        envio.ComplementoLote.DadosPrestador.Endereco.Uf;
                }

                if (envio.ComplementoLote != null &&
                    envio.ComplementoLote.DadosPrestador != null &&
                    envio.ComplementoLote.DadosPrestador.Contato != null)
                {
                    //preenche contato do prestador
                    dest.ListaRps[i].DadosPrestador.Contato = new nfse_el.tcContato();
                    // A missing or empty email is sent as "0". The taker's contact below follows
                    // the same rule.
                    dest.ListaRps[i].DadosPrestador.Contato.Email =
                        ((envio.ComplementoLote.DadosPrestador.Contato.Email != null &&
                        !envio.ComplementoLote.DadosPrestador.Contato.Email.Equals("")) ?
                        envio.ComplementoLote.DadosPrestador.Contato.Email : "0");

                    dest.ListaRps[i].DadosPrestador.Contato.Telefone =
                        envio.ComplementoLote.DadosPrestador.Contato.Telefone;

                }

                // tomador
                // se tomador nao nulo
                if (infoPrestacaoOrig.Tomador != null)
                {
                    // When the RPS has no taker, DadosTomador stays null and no taker data is
                    // sent.
                    dest.ListaRps[i].DadosTomador = new nfse_el.tcDadosTomador();

                    // se tomador identificado
                    if (infoPrestacaoOrig.Tomador.IdentificacaoTomador != null)
                    {
                        // identificacao do tomador
                        dest.ListaRps[i].DadosTomador.IdentificacaoTomador = new nfse_el.tcIdentificacaoTomador();
                        dest.ListaRps[i].DadosTomador.IdentificacaoTomador.CpfCnpj =
                            infoPrestacaoOrig.Tomador.IdentificacaoTomador.CpfCnpj.Item;
                        dest.ListaRps[i].DadosTomador.IdentificacaoTomador.InscricaoMunicipal =
                            infoPrestacaoOrig.Tomador.IdentificacaoTomador.InscricaoMunicipal;
                        // A Cnpj document gives 2; a Cpf or any other kind gives 1.
                        dest.ListaRps[i].DadosTomador.IdentificacaoTomador.IndicacaoCpfCnpj =
                            (infoPrestacaoOrig.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName ==
                            ItemChoiceType.Cnpj ? (sbyte)2 : (sbyte)1);
                    }

                    // razao social
                    dest.ListaRps[i].DadosTomador.RazaoSocial =
                        infoPrestacaoOrig.Tomador.RazaoSocial;

                    // se tomador com endereco
                    if (infoPrestacaoOrig.Tomador.Endereco != null)
                    {
                        //preenche endereco do tomador
                        dest.ListaRps[i].DadosTomador.Endereco = new nfse_el.tcEndereco();
                        dest.ListaRps[i].DadosTomador.Endereco.Logradouro =
                            infoPrestacaoOrig.Tomador.Endereco.Endereco;
                        dest.ListaRps[i].DadosTomador.Endereco.LogradouroNumero =
                            infoPrestacaoOrig.Tomador.Endereco.Numero;
                        dest.ListaRps[i].DadosTomador.Endereco.Bairro =
                            infoPrestacaoOrig.Tomador.Endereco.Bairro;
                        dest.ListaRps[i].DadosTomador.Endereco.CodigoMunicipio =
                            infoPrestacaoOrig.Tomador.Endereco.CodigoMunicipio;
                        // Cep is always emitted when the taker has an address.
                        dest.ListaRps[i].DadosTomador.Endereco.CepSpecified = true;
                        dest.ListaRps[i].DadosTomador.Endereco.Cep =
                            infoPrestacaoOrig.Tomador.Endereco.Cep;
                        // The first RPS complement's city name is used for every RPS in the batch,
                        // not the complement of RPS i.
                        if (envio.ComplementoRps != null && envio.ComplementoRps.Length > 0)
                            dest.ListaRps[i].DadosTomador.Endereco.Municipio =
                                envio.ComplementoRps[0].NomeMunicipioTomador;
                        dest.ListaRps[i].DadosTomador.Endereco.Uf =
                            infoPrestacaoOrig.Tomador.Endereco.Uf;
                    }

                    // se tomador com contato
                    if (infoPrestacaoOrig.Tomador.Contato != null)
                    {
                        //preenche contato do tomador
                        dest.ListaRps[i].DadosTomador.Contato = new nfse_el.tcContato();
                        dest.ListaRps[i].DadosTomador.Contato.Email = ((infoPrestacaoOrig.Tomador.Contato.Email != null &&
                            !infoPrestacaoOrig.Tomador.Contato.Email.Equals("")) ? 
                            infoPrestacaoOrig.Tomador.Contato.Email : "0");

                        dest.ListaRps[i].DadosTomador.Contato.Telefone =
                            infoPrestacaoOrig.Tomador.Contato.Telefone;
                    }
                }

                // The total is reset for each RPS and stays zero when the batch has no service
                // complements.
                decimal valorTotal = 0;

                if (envio.ComplementoServicos != null &&
                    envio.ComplementoServicos.Length > 0)
                {
                    int qtdItens = 0;
                    for (int j = 0; j < envio.ComplementoServicos.Length; j++)
                    {
                        // Items are matched by exact string equality of the RPS number, so "15"
                        // and "015" do not match.
                        if (envio.ComplementoServicos[j].IdentificacaoRps.Numero.Equals(
                            dest.ListaRps[i].IdentificacaoRps.Numero))
                            qtdItens++;
                    }

                    // Two passes: the first counts matching items to size the array, the second
                    // fills it, reusing qtdItens as the write index.
                    dest.ListaRps[i].Servicos = new nfse_el.tcServico[qtdItens];
                    qtdItens = 0;
                    for (int j = 0; j < envio.ComplementoServicos.Length; j++)
                    {
                        if (!envio.ComplementoServicos[j].IdentificacaoRps.Numero.Equals(
                            dest.ListaRps[i].IdentificacaoRps.Numero))
                            continue;

                        dest.ListaRps[i].Servicos[qtdItens] = new nfse_el.tcServico();

                        nfsetipos.tcDadosServico servico =
                                    envio.ComplementoServicos[j].Servico;

                        nfse_el.tcServico destServico = dest.ListaRps[i].Servicos[qtdItens];
                        destServico.CodigoCnae = servico.CodigoCnae.ToString();
                        destServico.CodigoServico116 = servico.ItemListaServico;
                        destServico.CodigoServicoMunicipal = servico.CodigoTributacaoMunicipio;
                        destServico.Unidade = "UN";
                        destServico.Descricao = servico.Discriminacao;
                        // The rate is divided by 100; for example, 5 becomes 0.05.
                        destServico.Aliquota =
                            servico.Valores.Aliquota / 100;
                        destServico.ValorIssqn = servico.Valores.ValorIss;
                        destServico.ValorDescontoSpecified = true;
                        decimal quantidade = envio.ComplementoServicos[j].Quantidade;
                        // Unconditional and conditional discounts are added together only to
                        // choose the branch below.
                        decimal descontos = servico.Valores.DescontoIncondicionado + servico.Valores.DescontoCondicionado;
                        // With no discount and a whole quantity the item is itemised as quantity
                        // times unit value. Otherwise it is sent as one unit worth ValorServicos
                        // with a zero discount.
                        if (descontos == 0 && !TemValorDecimal(quantidade))
                        {
                            string[] numeros;
                            // Takes the integer part whichever separator the current culture
                            // printed; for example, "3,00" and "3.00" both give "3".
                            if (quantidade.ToString().Contains(","))
                                numeros = quantidade.ToString().Split(',');
                            else
                                numeros = quantidade.ToString().Split('.');

                            int iQuantidade = Int32.Parse(numeros[0]);

                            destServico.Quantidade = iQuantidade.ToString();

                            destServico.ValorServico = envio.ComplementoServicos[j].ValorUnitario;
                        }
                        else
                        {
                            // Example: quantity 2.5 sends quantity "1" and ValorServico equal to
                            // the complement's ValorServicos.
                            destServico.Quantidade = "1";
                            destServico.ValorServico =
                                servico.Valores.ValorServicos;
                            destServico.ValorDesconto = 0;
                        }

                        // Example: three items of 10.00 add 30.00, and a collapsed line with
                        // ValorServicos 25.00 adds 25.00.
                        valorTotal = valorTotal + (destServico.ValorServico * Int32.Parse(destServico.Quantidade));


                        qtdItens++;
                    }
                }

                // valores da nfse
                dest.ListaRps[i].Valores = new nfse_el.tcValores();
                // The RPS total is the sum of the items built above, not the RPS's original
                // ValorServicos.
                dest.ListaRps[i].Valores.ValorServicos = valorTotal;
                dest.ListaRps[i].Valores.ValorDeducoes = 
                    infoPrestacaoOrig.Servico.Valores.ValorDeducoes;
                dest.ListaRps[i].Valores.ValorPisSpecified = true;
                dest.ListaRps[i].Valores.ValorPis = 
                    infoPrestacaoOrig.Servico.Valores.ValorPis;
                dest.ListaRps[i].Valores.ValorCofinsSpecified = true;
                dest.ListaRps[i].Valores.ValorCofins = 
                    infoPrestacaoOrig.Servico.Valores.ValorCofins;
                dest.ListaRps[i].Valores.ValorInssSpecified = true;
                dest.ListaRps[i].Valores.ValorInss = 
                    infoPrestacaoOrig.Servico.Valores.ValorInss;
                dest.ListaRps[i].Valores.ValorIrSpecified = true;
                dest.ListaRps[i].Valores.ValorIr = 
                    infoPrestacaoOrig.Servico.Valores.ValorIr;
                dest.ListaRps[i].Valores.ValorCsllSpecified = true;
                dest.ListaRps[i].Valores.ValorCsll = 
                    infoPrestacaoOrig.Servico.Valores.ValorCsll;
                dest.ListaRps[i].Valores.ValorIssSpecified = true;
                dest.ListaRps[i].Valores.ValorIss =
                    infoPrestacaoOrig.Servico.Valores.ValorIss;
                dest.ListaRps[i].Valores.ValorOutrasRetencoesSpecified =
                    true;
                dest.ListaRps[i].Valores.ValorOutrasRetencoes =
                    infoPrestacaoOrig.Servico.Valores.OutrasRetencoes;
                dest.ListaRps[i].Valores.ValorLiquidoNfseSpecified = true;
                // Example: total 100.00 with PIS 0.65, COFINS 3.00 and the other withholdings zero
                // gives 96.35 before any retained ISS.
                dest.ListaRps[i].Valores.ValorLiquidoNfse =
                       valorTotal -
                       dest.ListaRps[i].Valores.ValorPis -
                       dest.ListaRps[i].Valores.ValorCofins -
                       dest.ListaRps[i].Valores.ValorInss -
                       dest.ListaRps[i].Valores.ValorIr -
                       dest.ListaRps[i].Valores.ValorCsll -
                       dest.ListaRps[i].Valores.ValorOutrasRetencoes;
                // When ISS is retained, its value is also subtracted: continuing the example with
                // ISS 5.00, the net becomes 91.35.
                if (infoPrestacaoOrig.Servico.IssRetido == IssRetido.Sim)
                {
                    dest.ListaRps[i].Valores.ValorIssRetidoSpecified = true;
                    dest.ListaRps[i].Valores.ValorIssRetido =
                        infoPrestacaoOrig.Servico.Valores.ValorIss;
                    dest.ListaRps[i].Valores.ValorLiquidoNfse =
                        dest.ListaRps[i].Valores.ValorLiquidoNfse -
                        dest.ListaRps[i].Valores.ValorIssRetido;

                }
                // Every RPS is sent with Status 1.
                dest.ListaRps[i].Status = 1;

                string inscricaoEstadual = "";
                // ComplementoRps[0] is read only when the batch has RPS complements, as for the
                // taker's city above. Without them the observation stays unset.
                if (envio.ComplementoRps != null && envio.ComplementoRps.Length > 0 &&
                   envio.ComplementoRps[0].InscricaoEstadualTomador != null &&
                   !envio.ComplementoRps[0].InscricaoEstadualTomador.Equals(""))
                {
                    inscricaoEstadual =
                    envio.ComplementoRps[0].InscricaoEstadualTomador;
                }

                // Example: observation "Serviço" with registration "123" becomes "Serviço
                // Inscrição Estadual Tomador: 123".
                if (!inscricaoEstadual.Equals(""))
                {
                    dest.ListaRps[i].Observacao =
                    envio.ComplementoRps[0].Observacao +
                    " Inscrição Estadual Tomador: " + inscricaoEstadual;
                }
                else if (envio.ComplementoRps != null && envio.ComplementoRps.Length > 0)
                {
                    dest.ListaRps[i].Observacao =
                    envio.ComplementoRps[0].Observacao;
                }
                
            }

            // The hash argument is not part of the returned lot; BeltaroEnviarLoteRps sends it
            // separately.
            return dest;
        }

        /// <summary>
        /// Verifica se o número da NFSe será recortado ou envio completo.
        /// </summary>
        /// <param name="psCnpj">CNPJ do prestador.</param>
        /// <param name="psNumeroNfse">Número da NFSe a ser verificado.</param> 
        private string VerificaNumeroNfseParam(string psCnpj, string psNumeroNfse)
        {
            // When the parameter is set the number goes on unchanged. BeltaroConsultarNfse still
            // applies Int64.Parse, so leading zeros are dropped from the file name either way.
            if (Funcoes.FunGenericas.CarregaParamNumeroNotaPrefeitura(psCnpj))
            {
                return psNumeroNfse;
            }
            else
            {
                // retira os zeros a esquerda do numero do RPS
                return Funcoes.FunGenericas.retornaNumeroNfse(psNumeroNfse);
            }

        }
        
        /// <summary>
        /// Copies idNota into both Id and CodigoVerificacao, and normalises the number the same way
        /// as BeltaroCancelarNfse's first path.
        /// </summary>
        private void ConverteNfse(sydavia.nfeRpsNotaFiscal nfseOrig, nfsetipos.tcInfNfse nfseDest, string cnpj)
        {
            nfseDest.Id = nfseOrig.idNota;
            if (!Funcoes.FunGenericas.CarregaParamNumeroNotaPrefeitura(cnpj))
            {
                // retira os zeros a esquerda da numeração NFSe
                nfseDest.Numero = Funcoes.FunGenericas.retornaNumeroNfse(nfseOrig.numero);
            }
            else
                nfseDest.Numero = nfseOrig.numero.ToString();

            nfseDest.CodigoVerificacao = nfseOrig.idNota;

            // A year of 1 means dataProcessamento still holds DateTime's default value; the
            // current local time is used instead.
            if (nfseOrig.dataProcessamento.Year == 1)
                nfseDest.DataEmissao = DateTime.Now;
            else
                nfseDest.DataEmissao = nfseOrig.dataProcessamento;
        }

        /// <summary>
        /// Every control-file name goes through here. The name is resolved under the "controle"
        /// folder in the current working directory, and an ArgumentException is thrown when the
        /// resolved path is not strictly inside that folder.
        /// </summary>
        private static string CaminhoControle(string nomeArquivo)
        {
            string pasta = Path.GetFullPath("controle");
            string caminho = Path.GetFullPath(Path.Combine(pasta, nomeArquivo));
            // The separator suffix keeps a sibling folder such as "controleX" from passing the
            // prefix test. The comparison ignores letter case.
            if (!caminho.StartsWith(pasta + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Nome de arquivo de controle inválido: " + nomeArquivo);
            return caminho;
        }

        /// <summary>
        /// Reports whether the quantity has a non-zero fractional part, checking whichever
        /// separator the current culture printed. For example, "2,50" gives true and "3,00" gives
        /// false.
        /// </summary>
        private bool TemValorDecimal(decimal num)
        {
            if (num.ToString().Contains(","))
            {
                string[] numeros = num.ToString().Split(',');

                // The fractional digits are parsed as an integer, so "00" counts as zero and "50"
                // as non-zero.
                int iValor = Int32.Parse(numeros[1]);

                if (iValor != 0)
                    return true;
                else
                    return false;
            }
            else if (num.ToString().Contains("."))
            {
                string[] numeros = num.ToString().Split('.');

                int iValor = Int32.Parse(numeros[1]);

                if (iValor != 0)
                    return true;
                else
                    return false;

            }
            // Text with neither separator is a whole number; for example, "7" gives false.
            return false;
        }

        // Método novo POST do ws
        private string Transmite(string url, X509Certificate2 certificado, string soapAction, string soap)
        {
            // Força o envio TLS 1.2 para comunicação com o servidor.
            ServicePointManager.Expect100Continue = false;
            // Sets the same process-wide TLS and Expect100Continue values as the proxy-based
            // methods before opening the connection.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

            // Here the scheme check ignores letter case, so "HTTPS" also gets the certificate.
            if (url.ToLower().StartsWith("https"))
            {
                request.ClientCertificates.Add(certificado);
            }
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // The SOAP action is sent in double quotes, as the SOAPAction header value.
            request.Headers.Add("SOAPAction", "\"" + soapAction + "\"");
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] byteArray = encoding.GetBytes(soap);
            // ContentLength is the UTF-8 byte count, which exceeds the character count when the
            // envelope contains accented letters.
            request.ContentLength = byteArray.Length;
            Stream reqStream = request.GetRequestStream();
            reqStream.Write(byteArray, 0, byteArray.Length);
            reqStream.Close();
            // GetResponse throws WebException for HTTP error statuses, so a SOAP fault reaches the
            // caller as an exception, not as text.
            WebResponse wr = request.GetResponse();
            StreamReader sr = new StreamReader(wr.GetResponseStream());
            string resultado = sr.ReadToEnd();
            sr.Close();
            // Returns the whole response body as text, read with StreamReader's default UTF-8
            // decoding.
            return resultado;
        }

    }
    
}
