namespace nfse_el_issonline
{
    /// <summary>
    /// Parâmetros da operação EnviarLoteRpsEnvio do web service da prefeitura.
    /// </summary>
    public class EnviarLoteRpsEnvio
    {
        public string identificacaoPrestador;

        public string hashIdentificador;

        public string arquivo;
    }
}
