// Substituto do web service de NFS-e da prefeitura (RpsServiceService), que não se tem aqui.
// Serve por SOAP 1.1, em 127.0.0.1, só as operações que o plugin chama, com o estado em
// memória: sessões, lotes recebidos e notas emitidas.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace issonline
{
    public class ServicoIssonline
    {
        private const string SOAP = "http://schemas.xmlsoap.org/soap/envelope/";

        private class Rps
        {
            public string Id, Numero, Serie, Tipo, Prestador, IdNota;
            public long NumeroNota;
            public DateTime Processamento;
            public bool Cancelada;

            public string Chave
            {
                get { return Numero.TrimStart('0') + "|" + Serie + "|" + Tipo; }
            }
        }

        private class Lote
        {
            public string Prestador, Numero, Protocolo;
            public DateTime Recebimento;
            public bool Processado;
            public List<Rps> ListaRps = new List<Rps>();
            public List<string> Erros = new List<string>();
        }

        private readonly HttpListener ouvinte = new HttpListener();
        private readonly int atraso;
        private readonly IDictionary<string, string> contribuintes;
        private readonly Dictionary<string, string> sessoes = new Dictionary<string, string>();
        private readonly List<Lote> lotes = new List<Lote>();
        private readonly List<Rps> notas = new List<Rps>();

        /// <summary>
        /// atraso: segundos entre o recebimento de um lote e o seu processamento.
        /// contribuintes: CPF/CNPJ e senha de cada contribuinte cadastrado.
        /// </summary>
        public ServicoIssonline(int porta, int atraso, IDictionary<string, string> contribuintes)
        {
            this.atraso = atraso;
            this.contribuintes = contribuintes;
            ouvinte.Prefixes.Add("http://127.0.0.1:" + porta + "/");
        }

        public void Inicia()
        {
            ouvinte.Start();
            Thread atende = new Thread(Atende);
            atende.IsBackground = true;
            atende.Start();
        }

        private void Atende()
        {
            while (true)
            {
                HttpListenerContext ctx = ouvinte.GetContext();
                MemoryStream corpo = new MemoryStream();
                XmlWriter w = XmlWriter.Create(corpo, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
                w.WriteStartElement("soap", "Envelope", SOAP);
                w.WriteStartElement("soap", "Body", SOAP);
                try
                {
                    XmlDocument req = new XmlDocument();
                    req.XmlResolver = null;
                    req.Load(ctx.Request.InputStream);
                    XmlElement op = null;
                    foreach (XmlNode no in req.GetElementsByTagName("Body", SOAP)[0].ChildNodes)
                        if (op == null && no is XmlElement)
                            op = (XmlElement)no;
                    Dictionary<string, string> p = new Dictionary<string, string>();
                    foreach (XmlNode no in op.ChildNodes)
                        p[no.LocalName] = no.InnerText;

                    // A resposta vem no namespace em que veio o pedido, com <return> sem namespace.
                    StringBuilder retorno = new StringBuilder();
                    XmlWriter r = XmlWriter.Create(retorno, new XmlWriterSettings { ConformanceLevel = ConformanceLevel.Fragment });
                    Processa();
                    Executa(op.LocalName, p, r);
                    r.Flush();
                    w.WriteStartElement(op.LocalName + "Response", op.NamespaceURI);
                    w.WriteStartElement("return", "");
                    w.WriteRaw(retorno.ToString());
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                catch (Exception ex)
                {
                    ctx.Response.StatusCode = 500;
                    w.WriteStartElement("soap", "Fault", SOAP);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", ex.Message);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.Flush();
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = corpo.Length;
                ctx.Response.OutputStream.Write(corpo.ToArray(), 0, (int)corpo.Length);
                ctx.Response.Close();
            }
        }

        private static string Param(Dictionary<string, string> p, string nome)
        {
            string valor;
            return p.TryGetValue(nome, out valor) ? valor.Trim() : "";
        }

        private void Executa(string operacao, Dictionary<string, string> p, XmlWriter w)
        {
            string prestador = Param(p, "identificacaoPrestador");
            Lote lote = lotes.Find(l => l.Prestador == prestador && l.Protocolo == Param(p, "numeroProtocolo"));
            switch (operacao)
            {
                case "autenticarContribuinte":
                    string senha, hash = "";
                    if (contribuintes.TryGetValue(prestador, out senha) && senha == Param(p, "senha"))
                    {
                        hash = Guid.NewGuid().ToString("N");
                        sessoes[hash] = prestador;
                    }
                    w.WriteString(hash);
                    break;

                case "EnviarLoteRpsEnvio":
                    string dono;
                    if (!sessoes.TryGetValue(Param(p, "hashIdentificador"), out dono) || dono != prestador)
                    {
                        w.WriteElementString("mensagens", "EL01 - Hash de autenticação inválido para o prestador");
                        break;
                    }
                    lote = LeLote(Param(p, "arquivo"));
                    if (lote == null)
                    {
                        w.WriteElementString("mensagens", "EL02 - O arquivo não é um lote de RPS válido");
                        break;
                    }
                    lote.Prestador = prestador;
                    lote.Protocolo = (lotes.Count + 1).ToString();
                    lote.Recebimento = DateTime.Now;
                    lotes.Add(lote);
                    w.WriteElementString("dataRecebimento", XmlConvert.ToString(lote.Recebimento, XmlDateTimeSerializationMode.Local));
                    w.WriteElementString("numeroLote", lote.Numero);
                    w.WriteElementString("numeroProtocolo", lote.Protocolo);
                    break;

                case "ConsultarSituacaoLoteRpsEnvio":
                    if (lote == null)
                    {
                        w.WriteElementString("mensagens", "EL20 - Protocolo não encontrado para o prestador");
                        w.WriteElementString("situacaoLoteRps", "1");
                        break;
                    }
                    w.WriteElementString("numeroLote", lote.Numero);
                    w.WriteElementString("situacaoLoteRps", !lote.Processado ? "2" : lote.Erros.Count > 0 ? "3" : "4");
                    break;

                case "ConsultarLoteRpsEnvio":
                    if (lote == null)
                        w.WriteElementString("mensagens", "EL20 - Protocolo não encontrado para o prestador");
                    else if (!lote.Processado)
                        w.WriteElementString("mensagens", "EL68 - Lote ainda não processado");
                    else if (lote.Erros.Count > 0)
                        lote.Erros.ForEach(erro => w.WriteElementString("mensagens", erro));
                    else
                        lote.ListaRps.ForEach(rps => EscreveNota(w, "notasFiscais", rps));
                    break;

                case "CancelarNfseEnvio":
                    long numero;
                    Rps nota = long.TryParse(Param(p, "numeroNfse"), out numero) ?
                        notas.Find(n => n.Prestador == prestador && n.NumeroNota == numero) : null;
                    if (nota == null)
                        w.WriteElementString("mensagens", "EL73 - NFS-e não encontrada para o prestador");
                    else if (nota.Cancelada)
                        w.WriteElementString("mensagens", "EL74 - NFS-e já cancelada");
                    else
                    {
                        nota.Cancelada = true;
                        EscreveNota(w, "nfeRpsNotaFiscal", nota);
                    }
                    break;

                default:
                    throw new InvalidOperationException("Operação não atendida: " + operacao);
            }
        }

        private static void EscreveNota(XmlWriter w, string elemento, Rps nota)
        {
            w.WriteStartElement(elemento);
            w.WriteElementString("dataProcessamento", XmlConvert.ToString(nota.Processamento, XmlDateTimeSerializationMode.Local));
            w.WriteElementString("idNota", nota.IdNota);
            w.WriteElementString("idRps", nota.Id);
            w.WriteElementString("numero", nota.NumeroNota.ToString());
            w.WriteElementString("rpsNumero", nota.Numero);
            w.WriteElementString("situacao", nota.Cancelada ? "2" : "1");
            w.WriteEndElement();
        }

        /// <summary>
        /// Lê o lote do parâmetro arquivo; null quando não é o XML de um lote.
        /// </summary>
        private static Lote LeLote(string arquivo)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(arquivo);
            }
            catch (XmlException)
            {
                return null;
            }
            if (doc.DocumentElement.LocalName != "LoteRps")
                return null;
            Lote lote = new Lote();
            lote.Numero = doc.DocumentElement["NumeroLote"].InnerText;
            foreach (XmlElement e in doc.GetElementsByTagName("Rps"))
            {
                XmlElement id = e["IdentificacaoRps"];
                lote.ListaRps.Add(new Rps { Id = e.GetAttribute("Id"), Numero = id["Numero"].InnerText,
                    Serie = id["Serie"].InnerText, Tipo = id["Tipo"].InnerText });
            }
            return lote;
        }

        /// <summary>
        /// Processa, na ordem de chegada, os lotes cujo atraso já passou: um RPS já usado pelo
        /// prestador, ou repetido no lote, recusa o lote todo; senão cada RPS recebe a próxima nota.
        /// </summary>
        private void Processa()
        {
            foreach (Lote lote in lotes)
            {
                if (lote.Processado || DateTime.Now < lote.Recebimento.AddSeconds(atraso))
                    continue;
                lote.Processado = true;
                HashSet<string> vistos = new HashSet<string>();
                foreach (Rps rps in lote.ListaRps)
                {
                    if (!vistos.Add(rps.Chave) || notas.Exists(n => n.Prestador == lote.Prestador && n.Chave == rps.Chave))
                        lote.Erros.Add("EL10 - RPS " + rps.Numero + " série " + rps.Serie + " tipo " + rps.Tipo + " já utilizado");
                }
                if (lote.Erros.Count > 0)
                    continue;
                foreach (Rps rps in lote.ListaRps)
                {
                    rps.Prestador = lote.Prestador;
                    rps.NumeroNota = notas.FindAll(n => n.Prestador == lote.Prestador).Count + 1;
                    rps.IdNota = Guid.NewGuid().ToString("N").Substring(0, 12).ToUpper();
                    rps.Processamento = DateTime.Now;
                    notas.Add(rps);
                }
            }
        }
    }
}
