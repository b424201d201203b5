/*
 * Tests of what the plugin does without reaching the service. They check the converted lot against
 * hand-computed values, and check the E99 replies to queries when the controle/ files they read
 * are absent. Each test runs in its own temporary directory from the base class.
 */
using System.IO;
using nfsecomum;
using nfsetipos;
using plugins;
using Xunit;

/// <summary>
/// O que o plugin faz sem falar com a prefeitura: a conversão do lote e as consultas aos
/// arquivos de controle.
/// </summary>
public class PluginTests : NoDiretorioTemporario
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so every test gets a fresh plugin.
    /// </summary>
    private readonly dradanix plugin = new dradanix();

    [Fact]
    public void VersaoEUrls()
    {
        IPluginSolucao solucao = plugin;
        string versao = null, producao = null, homologacao = null;
        solucao.Versao(ref versao);
        solucao.RetornaURLs(ref producao, ref homologacao);
        Assert.Equal("19", versao);
        Assert.EndsWith("/el-nfse/RpsServiceService", producao);
        Assert.EndsWith("/el-nfse/RpsServiceService", homologacao);
    }

    [Fact]
    public void ConverteLoteDeDoisRps()
    {
        BeltaroEnviarLoteRpsEnvio envio = Apoio.Lote(Apoio.SENHA, "1", "2");
        // These lines replace the defaults. RPS 1 gets 3 × 10 = 30 and 1.5 × 17 = 25.50, and RPS 2
        // gets 1 × 100. RPS 1 therefore totals 30 + 25.50 = 55.50, with nothing withheld.
        envio.ComplementoServicos = new[]
        {
            Apoio.Linha("1", 3m, 10m, 30m), Apoio.Linha("1", 1.5m, 17m, 25.50m), Apoio.Linha("2", 1m, 100m, 100m)
        };
        tcDadosServico servico2 = envio.EnviarLoteRpsEnvio.LoteRps.ListaRps[1].InfDeclaracaoPrestacaoServico.Servico;
        // With ISS of 5 and PIS of 1 withheld on the 100 of RPS 2, the net value expected below is
        // 100 − 5 − 1 = 94.
        servico2.IssRetido = IssRetido.Sim;
        servico2.Valores.ValorIss = 5m;
        servico2.Valores.ValorPis = 1m;
        // The configurador section is named by the provider's CNPJ, and IncentivadorCultural=Sim
        // is expected on both converted RPS.
        File.WriteAllText("configurador.ini", "[" + Apoio.CNPJ + "]\r\nIncentivadorCultural=Sim\r\n");

        nfse_el.tcLoteRps lote = plugin.ConverteEnviarLoteRpsEnvio(envio.EnviarLoteRpsEnvio, envio, "hash");

        nfse_el.tcRps rps1 = lote.ListaRps[0], rps2 = lote.ListaRps[1];
        Assert.Equal("1", rps1.IdentificacaoRps.Numero);
        Assert.Equal("2", rps2.IdentificacaoRps.Numero);
        Assert.NotEqual(rps1.Id, rps2.Id);
        // Quantidade inteira sem desconto: quantidade x unitário; fracionada: uma unidade com o valor todo.
        Assert.Equal(new[] { "3", "1" }, new[] { rps1.Servicos[0].Quantidade, rps1.Servicos[1].Quantidade });
        Assert.Equal(new[] { 10m, 25.50m }, new[] { rps1.Servicos[0].ValorServico, rps1.Servicos[1].ValorServico });
        // The input rate of 5 (percent) is expected as the fraction 0.05.
        Assert.Equal(0.05m, rps1.Servicos[0].Aliquota);
        Assert.Equal(55.50m, rps1.Valores.ValorServicos);
        Assert.Equal(55.50m, rps1.Valores.ValorLiquidoNfse);
        Assert.Equal(1, rps1.IssRetido);
        // ISS retido sai do valor líquido, com as demais retenções.
        Assert.Equal(2, rps2.IssRetido);
        Assert.Equal(5m, rps2.Valores.ValorIssRetido);
        Assert.Equal(94m, rps2.Valores.ValorLiquidoNfse);
        // The first taker has a CNPJ, which is expected as 2, and the second has a CPF, expected
        // as 1.
        Assert.Equal(2, rps1.DadosTomador.IdentificacaoTomador.IndicacaoCpfCnpj);
        Assert.Equal(1, rps2.DadosTomador.IdentificacaoTomador.IndicacaoCpfCnpj);
        Assert.Equal((sbyte)SimNao.Sim, rps1.DadosPrestador.IncentivadorCultural);
        Assert.Equal((sbyte)SimNao.Sim, rps2.DadosPrestador.IncentivadorCultural);
    }

    [Fact]
    public void ConsultasSemArquivoDeControleRespondemE99()
    {
        string nfse = null, rps = null;
        // The URL is empty and there is no certificate. The expected messages name the controle
        // file that was looked for: CNPJ.nfse7 for NFS-e 7, and CNPJ.7.A.1 for the RPS number,
        // série and tipo.
        plugin.BeltaroConsultarNfse(Apoio.ConsultaNfse("7"), "", null, ref nfse);
        plugin.BeltaroConsultarNfseRps(Apoio.ConsultaRps("7"), "", null, ref rps);

        Assert.Equal("E99", Apoio.Valor(nfse, "Codigo"));
        Assert.Contains(Apoio.CNPJ + ".nfse7", Apoio.Valor(nfse, "Mensagem"));
        Assert.Equal("E99", Apoio.Valor(rps, "Codigo"));
        Assert.Contains(Apoio.CNPJ + ".7.A.1", Apoio.Valor(rps, "Mensagem"));
    }
}
