using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using issonline;
using nfsetipos;
using Xunit;

// Os testes mudam o diretório de trabalho, onde o plugin grava controle/, o log e lê o configurador.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Cada teste roda num diretório de trabalho temporário e novo.
/// </summary>
public abstract class NoDiretorioTemporario : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so this captures the directory as it was
    /// before the constructor moves into the new one.
    /// </summary>
    private readonly string anterior = Directory.GetCurrentDirectory();
    /// <summary>
    /// A new Guid for each instance keeps the controle/ files of one test out of the next.
    /// </summary>
    private readonly string diretorio = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    protected NoDiretorioTemporario()
    {
        Directory.CreateDirectory(diretorio);
        Directory.SetCurrentDirectory(diretorio);
    }

    /// <summary>
    /// The process first leaves the directory so that it is no longer the current directory, and
    /// only then deletes it. The recursive delete also removes controle/, the log and any
    /// configurador.ini the test wrote.
    /// </summary>
    public void Dispose()
    {
        Directory.SetCurrentDirectory(anterior);
        Directory.Delete(diretorio, true);
    }
}

public static class Apoio
{
    public const string CNPJ = "11222333000181";
    public const string SENHA = "senha123";

    /// <summary>
    /// Inicia o substituto do serviço da prefeitura numa porta livre e devolve a URL.
    /// </summary>
    public static string Servico(int atraso)
    {
        // Binding to port 0 lets the system pick a free port. The port is read and then released,
        // so the HttpListener can take it right after.
        TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
        livre.Start();
        int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
        livre.Stop();
        new ServicoIssonline(porta, atraso, new Dictionary<string, string> { { CNPJ, SENHA } }).Inicia();
        // The HttpListener prefix is the root of the port, so this path reaches the same service.
        // It matches the suffix that the plugin's own URLs end with.
        return "http://127.0.0.1:" + porta + "/el-nfse/RpsServiceService";
    }

    /// <summary>
    /// Certificado de teste (CN=127.0.0.1, sem senha): o do servidor https e o do cliente.
    /// </summary>
    public static X509Certificate2 Certificado()
    {
        // The pfx is read from the test output folder with an empty password, and the same object
        // serves both sides of the TLS handshake.
        return new X509Certificate2(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "certificado.pfx"), "");
    }

    /// <summary>
    /// Põe o substituto atrás de https numa porta livre de 127.0.0.1, pedindo certificado ao
    /// cliente, e devolve a URL. Cada conexão leva uma requisição; em operacoes fica a operação
    /// SOAP de cada uma, com "+certificado" quando o cliente apresentou o seu.
    /// </summary>
    public static string ServicoHttps(string url, List<string> operacoes)
    {
        X509Certificate2 certificado = Certificado();
        // This process-wide callback accepts any server certificate, so the plugin's HTTPS client
        // accepts the self-signed test one. It stays set for every later test in the process.
        ServicePointManager.ServerCertificateValidationCallback = (s, c, cadeia, erros) => true;
        Uri destino = new Uri(url);
        TcpListener ouvinte = new TcpListener(IPAddress.Loopback, 0);
        ouvinte.Start();
        Thread atende = new Thread(() =>
        {
            while (true)
            {
                using (TcpClient cliente = ouvinte.AcceptTcpClient())
                using (SslStream tls = new SslStream(cliente.GetStream(), false, (s, c, cadeia, erros) => true))
                using (TcpClient servico = new TcpClient(destino.Host, destino.Port))
                {
                    // A client certificate is requested, but the validation callback above returns
                    // true even when none arrives. RemoteCertificate is therefore what shows
                    // whether the client sent one.
                    tls.AuthenticateAsServer(certificado, true, SslProtocols.Tls12, false);
                    MemoryStream pedido = new MemoryStream();
                    byte[] buffer = new byte[65536];
                    int fim, tamanho = -1;
                    string texto = "";
                    // Reading goes on until the header block has ended and the request holds the
                    // whole body. For example, if the blank line starts at index 196 and
                    // Content-Length is 500, the loop stops once 196 + 4 + 500 = 700 bytes have
                    // been read. Without a Content-Length the body length is taken as 0.
                    while ((fim = texto.IndexOf("\r\n\r\n")) < 0 || pedido.Length < fim + 4 + tamanho)
                    {
                        pedido.Write(buffer, 0, tls.Read(buffer, 0, buffer.Length));
                        texto = Encoding.UTF8.GetString(pedido.ToArray());
                        Match m = Regex.Match(texto, @"Content-Length: *(\d+)", RegexOptions.IgnoreCase);
                        tamanho = m.Success ? int.Parse(m.Groups[1].Value) : 0;
                    }
                    // This takes the local name of the first element after Body, dropping any
                    // prefix. For example, "<soap:Body><ns2:autenticarContribuinte>" records
                    // "autenticarContribuinte".
                    operacoes.Add(Regex.Match(texto, @"Body>\s*<(?:\w+:)?(\w+)").Groups[1].Value +
                        (tls.RemoteCertificate != null ? "+certificado" : ""));
                    // O substituto responde e fecha a conexão, e o cliente não a reaproveita.
                    texto = Regex.Replace(texto, @"^(Connection|Host):.*\r\n", "", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                    texto = texto.Insert(texto.IndexOf("\r\n") + 2, "Host: " + destino.Authority + "\r\nConnection: close\r\n");
                    byte[] repassado = Encoding.UTF8.GetBytes(texto);
                    servico.GetStream().Write(repassado, 0, repassado.Length);
                    servico.GetStream().CopyTo(tls);
                }
            }
        });
        atende.IsBackground = true;
        atende.Start();
        return "https://127.0.0.1:" + ((IPEndPoint)ouvinte.LocalEndpoint).Port + destino.AbsolutePath;
    }

    /// <summary>
    /// Primeiro elemento com esse nome na resposta; null quando não há.
    /// </summary>
    public static string Valor(string xml, string elemento)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        // This matches the name as written, including any prefix, at any depth in document order.
        // XML that cannot be parsed throws instead of returning null.
        XmlNodeList nos = doc.GetElementsByTagName(elemento);
        return nos.Count > 0 ? nos[0].InnerText : null;
    }

    /// <summary>
    /// ItemElementName selects whether Item is serialized as Cnpj or as Cpf.
    /// </summary>
    private static tcCpfCnpj Doc(string numero, ItemChoiceType tipo)
    {
        return new tcCpfCnpj { Item = numero, ItemElementName = tipo };
    }

    private static tcIdentificacaoPrestador Prestador()
    {
        return new tcIdentificacaoPrestador { CpfCnpj = Doc(CNPJ, ItemChoiceType.Cnpj), InscricaoMunicipal = "12345" };
    }

    private static tcIdentificacaoRps IdentificacaoRps(string numero)
    {
        // Every RPS uses série "A" and tipo 1, so the controle names the tests check look like
        // CNPJ.1.A.1.
        return new tcIdentificacaoRps { Numero = numero, Serie = "A", Tipo = 1 };
    }

    private static tcDadosServico DadosServico(decimal valor)
    {
        return new tcDadosServico
        {
            Valores = new tcValoresDeclaracaoServico { ValorServicos = valor, Aliquota = 5m },
            IssRetido = IssRetido.Nao, ItemListaServico = "1.07", CodigoCnae = 6209100,
            Discriminacao = "Suporte", CodigoMunicipio = 3106200, ExigibilidadeISS = 1
        };
    }

    /// <summary>
    /// Linha de serviço de um RPS, como o integrador a manda em ComplementoServicos.
    /// </summary>
    public static BeltaroComplementoServicos Linha(string rps, decimal quantidade, decimal unitario, decimal valor)
    {
        return new BeltaroComplementoServicos
        {
            IdentificacaoRps = IdentificacaoRps(rps), Servico = DadosServico(valor),
            Quantidade = quantidade, ValorUnitario = unitario
        };
    }

    /// <summary>
    /// Lote com um RPS por número, cada um com uma linha de 1 x 100,00; o primeiro tomador
    /// tem CNPJ, os outros CPF.
    /// </summary>
    public static BeltaroEnviarLoteRpsEnvio Lote(string senha, params string[] numeros)
    {
        // Each RPS gets the Id "10" plus its index ("100", "101", …) and a fixed date of issue.
        // QuantidadeRps equals the number of numbers given. Each service line of 1 × 100 agrees
        // with the 100 in DadosServico.
        BeltaroEnviarLoteRpsEnvio envio = new BeltaroEnviarLoteRpsEnvio();
        envio.Credenciais = new BeltaroCredenciais { Usuario = CNPJ, Senha = senha };
        envio.ComplementoRps = new[] { new BeltaroComplementoRps { Observacao = "Teste" } };
        envio.ComplementoServicos = new BeltaroComplementoServicos[numeros.Length];
        envio.EnviarLoteRpsEnvio = new EnviarLoteRpsEnvio();
        envio.EnviarLoteRpsEnvio.LoteRps = new tcLoteRps
        {
            Id = "1", NumeroLote = "1", CpfCnpj = Doc(CNPJ, ItemChoiceType.Cnpj), InscricaoMunicipal = "12345",
            QuantidadeRps = numeros.Length, ListaRps = new tcDeclaracaoPrestacaoServico[numeros.Length]
        };
        for (int i = 0; i < numeros.Length; i++)
        {
            tcInfDeclaracaoPrestacaoServico inf = new tcInfDeclaracaoPrestacaoServico
            {
                Rps = new tcInfRps { Id = "10" + i, IdentificacaoRps = IdentificacaoRps(numeros[i]), DataEmissao = new DateTime(2026, 12, 14) },
                Servico = DadosServico(100m), Prestador = Prestador(), IncentivoFiscal = 2, OptanteSimplesNacional = 2,
                Tomador = new tcDadosTomador
                {
                    RazaoSocial = "Tomador",
                    IdentificacaoTomador = new tcIdentificacaoTomador
                    {
                        CpfCnpj = i == 0 ? Doc("44555666000199", ItemChoiceType.Cnpj) : Doc("12345678909", ItemChoiceType.Cpf)
                    }
                }
            };
            envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[i] = new tcDeclaracaoPrestacaoServico { InfDeclaracaoPrestacaoServico = inf };
            envio.ComplementoServicos[i] = Linha(numeros[i], 1m, 100m, 100m);
        }
        return envio;
    }

    public static BeltaroConsultarLoteRpsEnvio ConsultaLote(string protocolo)
    {
        return new BeltaroConsultarLoteRpsEnvio
        {
            ConsultarLoteRpsEnvio = new ConsultarLoteRpsEnvio { Prestador = Prestador(), Protocolo = protocolo }
        };
    }

    public static BeltaroConsultarNfseEnvio ConsultaNfse(string numero)
    {
        // Only the first number of the range is filled in.
        return new BeltaroConsultarNfseEnvio
        {
            ConsultarNfseFaixaEnvio = new ConsultarNfseFaixaEnvio
            {
                Prestador = Prestador(), Faixa = new ConsultarNfseFaixaEnvioFaixa { NumeroNfseInicial = numero }
            }
        };
    }

    public static BeltaroConsultarNfseRpsEnvio ConsultaRps(string numero)
    {
        return new BeltaroConsultarNfseRpsEnvio
        {
            ConsultarNfseRpsEnvio = new ConsultarNfseRpsEnvio { Prestador = Prestador(), IdentificacaoRps = IdentificacaoRps(numero) }
        };
    }

    public static BeltaroCancelarNfseEnvio Cancelamento(string numero)
    {
        // Numero here is the number of the NFS-e to cancel, not of an RPS.
        tcIdentificacaoNfse nfse = new tcIdentificacaoNfse
        {
            Numero = numero, CpfCnpj = Doc(CNPJ, ItemChoiceType.Cnpj), InscricaoMunicipal = "12345", CodigoMunicipio = 3106200
        };
        return new BeltaroCancelarNfseEnvio
        {
            CancelarNfseEnvio = new CancelarNfseEnvio
            {
                Pedido = new tcPedidoCancelamento { InfPedidoCancelamento = new tcInfPedidoCancelamento { IdentificacaoNfse = nfse } }
            }
        };
    }
}
