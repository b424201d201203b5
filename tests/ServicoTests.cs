using System.Collections.Generic;
using System.IO;
using System.Linq;
using plugins;
using Xunit;

/// <summary>
/// As operações que falam com o substituto do serviço da prefeitura (stubs/issonline), iniciado
/// numa porta livre de 127.0.0.1 para cada teste.
/// </summary>
public class ServicoTests : NoDiretorioTemporario
{
    private readonly dradanix plugin = new dradanix();

    private string Envia(string url, params string[] numeros)
    {
        string resposta = null;
        plugin.BeltaroEnviarLoteRps(Apoio.Lote(Apoio.SENHA, numeros), url, null, ref resposta);
        // Returns null when the reply has no Protocolo, as when sending fails.
        return Apoio.Valor(resposta, "Protocolo");
    }

    private string ConsultaLote(string url, string protocolo)
    {
        string resposta = null;
        plugin.BeltaroConsultarLoteRps(Apoio.ConsultaLote(protocolo), url, null, ref resposta);
        return resposta;
    }

    [Fact]
    public void EnviaLote()
    {
        string url = Apoio.Servico(0);
        string aceita = null, recusada = null;
        plugin.BeltaroEnviarLoteRps(Apoio.Lote(Apoio.SENHA, "1", "2"), url, null, ref aceita);
        plugin.BeltaroEnviarLoteRps(Apoio.Lote("errada", "3"), url, null, ref recusada);

        Assert.Equal("1", Apoio.Valor(aceita, "Protocolo"));
        // The controle file is named by CNPJ and protocol, and the first send to a new service
        // gets protocol 1.
        Assert.Equal(new[] { "1", "A", "1" }, File.ReadAllLines("controle/" + Apoio.CNPJ + ".1").Take(3));
        Assert.Null(Apoio.Valor(recusada, "Protocolo"));
        Assert.Equal("E99", Apoio.Valor(recusada, "Codigo"));
        Assert.StartsWith("EL01 - ", Apoio.Valor(recusada, "Mensagem"));
    }

    [Fact]
    public void EnviaLoteHttpsComCertificado()
    {
        List<string> operacoes = new List<string>();
        string url = Apoio.ServicoHttps(Apoio.Servico(0), operacoes);
        string aceita = null, semCertificado = null;
        plugin.BeltaroEnviarLoteRps(Apoio.Lote(Apoio.SENHA, "1"), url, Apoio.Certificado(), ref aceita);
        // Without a certificate, only autenticarContribuinte reaches the relay. The authentication
        // call goes out without a certificate even in the first send.
        plugin.BeltaroEnviarLoteRps(Apoio.Lote(Apoio.SENHA, "2"), url, null, ref semCertificado);

        Assert.Equal("1", Apoio.Valor(aceita, "Protocolo"));
        Assert.Equal("E88", Apoio.Valor(semCertificado, "Codigo"));
        // O lote sai com o certificado; quando ele não pode ser posto no proxy, o lote não sai.
        Assert.Equal(new[] { "autenticarContribuinte", "EnviarLoteRpsEnvio+certificado", "autenticarContribuinte" }, operacoes);
    }

    [Fact]
    public void EnviaLoteSincrono()
    {
        // With a 1-second delay, the first lot is not yet processed when it is queried.
        string url = Apoio.Servico(1);
        string pendente = null, processado = null;
        plugin.BeltaroEnviarLoteRpsSincrono(Apoio.Lote(Apoio.SENHA, "1"), url, null, 0, 1, ref pendente);
        // When the second lot is processed, the first lot is processed before it in order of
        // arrival and gets NFS-e 1. That makes 2 the number of the second lot's note.
        plugin.BeltaroEnviarLoteRpsSincrono(Apoio.Lote(Apoio.SENHA, "2"), url, null, 5, 1, ref processado);

        Assert.Equal("O lote ainda não foi processado", Apoio.Valor(pendente, "Mensagem"));
        Assert.Equal("4", Apoio.Valor(processado, "Situacao"));
        Assert.Equal("2", Apoio.Valor(processado, "Numero"));
    }

    [Fact]
    public void ConsultaLotePendente()
    {
        string url = Apoio.Servico(60);
        string resposta = ConsultaLote(url, Envia(url, "1"));

        Assert.Equal("2", Apoio.Valor(resposta, "Situacao"));
        Assert.Equal("EL68", Apoio.Valor(resposta, "Codigo"));
    }

    [Fact]
    public void ConsultaLoteProcessadoEDepoisNfseERpsPeloControle()
    {
        string url = Apoio.Servico(0);
        string lote = ConsultaLote(url, Envia(url, "1", "2"));
        string nfse = null, rps = null;
        // The NFS-e is asked for as "0001", while the controle file is named nfse1. The answer
        // still gives Numero 1.
        plugin.BeltaroConsultarNfse(Apoio.ConsultaNfse("0001"), url, null, ref nfse);
        plugin.BeltaroConsultarNfseRps(Apoio.ConsultaRps("1"), url, null, ref rps);

        Assert.Equal("4", Apoio.Valor(lote, "Situacao"));
        Assert.Equal("1", Apoio.Valor(lote, "Numero"));
        Assert.True(File.Exists("controle/" + Apoio.CNPJ + ".1.A.1"));
        Assert.True(File.Exists("controle/" + Apoio.CNPJ + ".nfse1"));
        string codigo = Apoio.Valor(lote, "CodigoVerificacao");
        // The verification code from the lot query must match the ones the NFS-e and RPS queries
        // return.
        foreach (string resposta in new[] { nfse, rps })
        {
            Assert.Equal("1", Apoio.Valor(resposta, "Numero"));
            Assert.Equal(codigo, Apoio.Valor(resposta, "CodigoVerificacao"));
        }
    }

    [Fact]
    public void ConsultaLoteQueReusaRps()
    {
        string url = Apoio.Servico(0);
        ConsultaLote(url, Envia(url, "1"));
        string resposta = ConsultaLote(url, Envia(url, "1"));

        Assert.Equal("3", Apoio.Valor(resposta, "Situacao"));
        Assert.Contains("RPS 1 série A tipo 1", Apoio.Valor(resposta, "Mensagem"));
    }

    [Fact]
    public void ConsultaLoteSemArquivoDeControleRespondeXmlValido()
    {
        // Protocol 9 was never sent, so there is no controle file for it.
        string resposta = ConsultaLote(Apoio.Servico(0), "9");

        Assert.Equal("1", Apoio.Valor(resposta, "Situacao"));
        Assert.Equal("E99", Apoio.Valor(resposta, "Codigo"));
        Assert.Contains(Apoio.CNPJ + ".9", Apoio.Valor(resposta, "Mensagem"));
    }

    [Fact]
    public void ConsultaRpsComZerosAEsquerda()
    {
        string url = Apoio.Servico(0);
        // The RPS is sent as "0001" and queried as "0001", and the query must find NFS-e 1.
        ConsultaLote(url, Envia(url, "0001"));
        string resposta = null;
        plugin.BeltaroConsultarNfseRps(Apoio.ConsultaRps("0001"), url, null, ref resposta);

        Assert.Equal("1", Apoio.Valor(resposta, "Numero"));
    }

    [Fact]
    public void CancelaNfse()
    {
        string url = Apoio.Servico(0);
        Envia(url, "1");
        string cancelada = null, novamente = null;
        plugin.BeltaroCancelarNfse(Apoio.Cancelamento("1"), url, null, ref cancelada);
        plugin.BeltaroCancelarNfse(Apoio.Cancelamento("1"), url, null, ref novamente);

        Assert.Equal("1", Apoio.Valor(cancelada, "Numero"));
        Assert.NotNull(Apoio.Valor(cancelada, "DataHora"));
        Assert.Equal("E79", Apoio.Valor(novamente, "Codigo"));
    }
}
