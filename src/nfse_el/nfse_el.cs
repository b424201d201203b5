// Leiaute de lote do web service da prefeitura: o XML que vai no parâmetro arquivo de
// EnviarLoteRpsEnvio.
namespace nfse_el {
    
    /// <summary>
    /// Serialized as the root LoteRps with no XML namespace, since no type in this file sets one,
    /// unlike the ABRASF types of nfsetipos. Child elements come out in field declaration order, so
    /// moving a field moves its element, and a null reference field writes no element at all.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute("LoteRps", IsNullable=false)]
    public class tcLoteRps {
        
        /// <summary>
        /// Id is written as an attribute of LoteRps, not as a child element; the Id of tcRps is
        /// likewise an attribute of each Rps.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
        
        public string NumeroLote;
        
        /// <summary>
        /// QuantidadeRps is a string here, while nfsetipos.tcLoteRps keeps it as int, so copying
        /// between the two needs a conversion; nothing in this class ties it to ListaRps.Length.
        /// </summary>
        public string QuantidadeRps;
        
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        
        /// <summary>
        /// Wrapped list: ListaRps holds one Rps element per entry, so two entries give
        /// &lt;ListaRps&gt;&lt;Rps/&gt;&lt;Rps/&gt;&lt;/ListaRps&gt;.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Rps", IsNullable=false)]
        public tcRps[] ListaRps;
    }
    
    /// <summary>
    /// Same name as nfsetipos.tcIdentificacaoPrestador but a distinct type: CpfCnpj is a plain
    /// string with its kind given apart in IndicacaoCpfCnpj, where nfsetipos wraps it in a Cpf/Cnpj
    /// choice.
    /// </summary>
    [System.SerializableAttribute()]
    public class tcIdentificacaoPrestador {
        
        public string CpfCnpj;
        
        public sbyte IndicacaoCpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.SerializableAttribute()]
    public class tcRps {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
        
        public string LocalPrestacao;
        
        public sbyte IssRetido;
        
        /// <summary>
        /// With no DataType, DataEmissao is written as a full xs:dateTime, date and time, whereas
        /// nfsetipos.tcInfRps writes only the date.
        /// </summary>
        public System.DateTime DataEmissao;
        
        public tcIdentificacaoRps IdentificacaoRps;
        
        public tcDadosPrestador DadosPrestador;
        
        public tcDadosTomador DadosTomador;
        
        /// <summary>
        /// Same wrapped shape as ListaRps: one Servicos element that holds one Servico element per
        /// entry.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Servico", IsNullable=false)]
        public tcServico[] Servicos;
        
        public tcValores Valores;
        
        public sbyte Status;
        
        public string Observacao;
    }
    
    [System.SerializableAttribute()]
    public class tcIdentificacaoRps {
        
        public string Numero;
        
        public string Serie;
        
        public sbyte Tipo;
    }
    
    [System.SerializableAttribute()]
    public class tcDadosPrestador {
        
        public tcIdentificacaoPrestador IdentificacaoPrestador;
        
        public string RazaoSocial;
        
        public string NomeFantasia;
        
        public sbyte IncentivadorCultural;
        
        public sbyte OptanteSimplesNacional;
        
        public sbyte NaturezaOperacao;
        
        public sbyte RegimeEspecialTributacao;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.SerializableAttribute()]
    public class tcDadosTomador {
        
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        public string RazaoSocial;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    [System.SerializableAttribute()]
    public class tcIdentificacaoTomador {
        
        public string CpfCnpj;
        
        public sbyte IndicacaoCpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.SerializableAttribute()]
    public class tcEndereco {
        
        public string Logradouro;
        
        public string LogradouroNumero;
        
        public string Bairro;
        
        public int CodigoMunicipio;
        
        public string Municipio;
        
        public string Uf;
        
        public int Cep;
        
        /// <summary>
        /// Under the XmlSerializer Specified convention, Cep is written only while CepSpecified is
        /// true. The flag starts false, so a Cep set without it never reaches the XML. On reading,
        /// the flag turns true when the element is present.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CepSpecified;
    }
    
    [System.SerializableAttribute()]
    public class tcContato {
        
        public string Telefone;
        
        public string Email;
    }
    
    [System.SerializableAttribute()]
    public class tcServico {
        
        public string CodigoCnae;
        
        public string CodigoServico116;
        
        public string CodigoServicoMunicipal;
        
        public string Quantidade;
        
        public string Unidade;
        
        public string Descricao;
        
        public decimal Aliquota;
        
        public decimal ValorServico;
        
        public decimal ValorIssqn;
        
        public decimal ValorDesconto;
        
        /// <summary>
        /// ValorDesconto follows the same Specified rule. Aliquota, ValorServico and ValorIssqn
        /// have no flag and are always written, as 0 when unset.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorDescontoSpecified;
    }
    
    /// <summary>
    /// Only ValorServicos and ValorDeducoes are always written. Every other value here needs its
    /// Specified flag set to true, or it is left out of the XML.
    /// </summary>
    [System.SerializableAttribute()]
    public class tcValores {
        
        public decimal ValorServicos;
        
        public decimal ValorDeducoes;
        
        public decimal ValorPis;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorPisSpecified;
        
        public decimal ValorCofins;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCofinsSpecified;
        
        public decimal ValorInss;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorInssSpecified;
        
        public decimal ValorIr;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIrSpecified;
        
        public decimal ValorCsll;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorCsllSpecified;
        
        public decimal ValorIss;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssSpecified;
        
        public decimal ValorIssRetido;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorIssRetidoSpecified;
        
        public decimal ValorOutrasRetencoes;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorOutrasRetencoesSpecified;
        
        public decimal ValorLiquidoNfse;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorLiquidoNfseSpecified;
    }
}
