// Modelo comum do integrador (leiaute ABRASF 2.01), com os membros que os plugins usam.
namespace nfsetipos {
    
    /// <summary>
    /// Without XmlEnum, XmlSerializer writes these members by name, as Sim or Nao. The values 1 and
    /// 2 matter only for casts in code, for example (int)SimNao.Nao is 2.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public enum SimNao {
        
        Sim = 1,
        
        Nao = 2
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public enum IssRetido {
        
        /// <summary>
        /// XmlEnum maps Sim to "1" and Nao to "2" in the XML, but the members keep the default
        /// values 0 and 1, so (int)IssRetido.Nao is 1, not 2.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Sim,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Nao
    }
    
    /// <summary>
    /// Choice identifier for tcCpfCnpj.Item: the member names must match the element names Cnpj and
    /// Cpf one for one, and IncludeInSchema=false keeps the enum out of any generated schema.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        Cnpj,
        
        Cpf
    }
    
    /// <summary>
    /// Choice identifier for EnviarLoteRpsResposta.Items, with one member for each element name
    /// that Items allows.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        
        NumeroLote,
        
        DataRecebimento,
        
        Protocolo,
        
        ListaMensagemRetorno
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcCpfCnpj {
        
        /// <summary>
        /// Item holds the digits and ItemElementName picks the element, so Item "12345678901" with
        /// ItemElementName Cpf is written as &lt;Cpf&gt;12345678901&lt;/Cpf&gt;. ItemElementName
        /// defaults to Cnpj, its first member, so a value written without setting it goes out as
        /// Cnpj. On reading, the element found sets it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Cnpj", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Cpf", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoPrestador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoTomador {
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoRps {
        
        /// <summary>
        /// Numbers typed nonNegativeInteger stay strings in these classes, as do NumeroLote and the
        /// NFSe Numero below, so code reads and compares them as text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string Serie;
        
        public sbyte Tipo;
    }
    
    /// <summary>
    /// The field names differ from nfse_el.tcEndereco (Endereco and Numero here, Logradouro and
    /// LogradouroNumero there), and there is no CepSpecified, so Cep and CodigoMunicipio are always
    /// written, as 0 when unset.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcEndereco {
        
        public string Endereco;
        
        public string Numero;
        
        public string Bairro;
        
        public int CodigoMunicipio;
        
        public string Uf;
        
        public int Cep;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcContato {
        
        public string Telefone;
        
        public string Email;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosTomador {
        
        public tcIdentificacaoTomador IdentificacaoTomador;
        
        public string RazaoSocial;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    /// <summary>
    /// Holds no identification: the prestador's CPF/CNPJ travels in tcIdentificacaoPrestador or,
    /// for a lot, in tcLoteRps.CpfCnpj.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosPrestador {
        
        public string RazaoSocial;
        
        public string NomeFantasia;
        
        public tcEndereco Endereco;
        
        public tcContato Contato;
    }
    
    /// <summary>
    /// Every value is a decimal with no Specified flag, so all twelve elements are always written
    /// and a missing element reads back as 0, which makes zero and absent look the same. Aliquota
    /// sits here, whereas nfse_el keeps it on each tcServico.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcValoresDeclaracaoServico {
        
        public decimal ValorServicos;
        
        public decimal ValorDeducoes;
        
        public decimal ValorPis;
        
        public decimal ValorCofins;
        
        public decimal ValorInss;
        
        public decimal ValorIr;
        
        public decimal ValorCsll;
        
        public decimal OutrasRetencoes;
        
        public decimal ValorIss;
        
        public decimal Aliquota;
        
        public decimal DescontoIncondicionado;
        
        public decimal DescontoCondicionado;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDadosServico {
        
        public tcValoresDeclaracaoServico Valores;
        
        /// <summary>
        /// When the element is absent, deserialization leaves this field at Sim, the zero member.
        /// </summary>
        public IssRetido IssRetido;
        
        public string ItemListaServico;
        
        /// <summary>
        /// CodigoCnae is an int here but a string in nfse_el.tcServico, so copying between them
        /// needs a conversion.
        /// </summary>
        public int CodigoCnae;
        
        public string CodigoTributacaoMunicipio;
        
        public string Discriminacao;
        
        public int CodigoMunicipio;
        
        public sbyte ExigibilidadeISS;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfRps {
        
        public tcIdentificacaoRps IdentificacaoRps;
        
        /// <summary>
        /// DataType date writes only the day, as yyyy-MM-dd, and drops the time;
        /// tcInfNfse.DataEmissao has no DataType and is a full dateTime.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataEmissao;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfDeclaracaoPrestacaoServico {
        
        public tcInfRps Rps;
        
        public tcDadosServico Servico;
        
        public tcIdentificacaoPrestador Prestador;
        
        public tcDadosTomador Tomador;
        
        /// <summary>
        /// RegimeEspecialTributacao, OptanteSimplesNacional and IncentivoFiscal are raw sbyte codes
        /// written as numbers, not as SimNao members.
        /// </summary>
        public sbyte RegimeEspecialTributacao;
        
        public sbyte OptanteSimplesNacional;
        
        public sbyte IncentivoFiscal;
    }
    
    /// <summary>
    /// Thin wrapper: each Rps of a lot is this type, and its one child is
    /// InfDeclaracaoPrestacaoServico.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcDeclaracaoPrestacaoServico {
        
        public tcInfDeclaracaoPrestacaoServico InfDeclaracaoPrestacaoServico;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcLoteRps {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumeroLote;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
        
        /// <summary>
        /// Nothing in this type keeps QuantidadeRps equal to ListaRps.Length.
        /// </summary>
        public int QuantidadeRps;
        
        /// <summary>
        /// Wrapped list, so two entries give
        /// &lt;ListaRps&gt;&lt;Rps&gt;…&lt;/Rps&gt;&lt;Rps&gt;…&lt;/Rps&gt;&lt;/ListaRps&gt;, and
        /// each Rps contains an InfDeclaracaoPrestacaoServico.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Rps", IsNullable=false)]
        public tcDeclaracaoPrestacaoServico[] ListaRps;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcMensagemRetorno {
        
        public string Codigo;
        
        public string Mensagem;
        
        public string Correcao;
    }
    
    /// <summary>
    /// Has its own root so it can be read on its own. MensagemRetorno is flattened, one element per
    /// entry with no extra wrapper.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ListaMensagemRetorno {
        
        [System.Xml.Serialization.XmlElementAttribute("MensagemRetorno")]
        public tcMensagemRetorno[] MensagemRetorno;
    }
    
    /// <summary>
    /// Identifies one NFSe by number, issuer and municipality, and is used inside the cancellation
    /// request.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcIdentificacaoNfse {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public tcCpfCnpj CpfCnpj;
        
        public string InscricaoMunicipal;
        
        public int CodigoMunicipio;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfPedidoCancelamento {
        
        public tcIdentificacaoNfse IdentificacaoNfse;
        
        public sbyte CodigoCancelamento;
        
        /// <summary>
        /// CodigoCancelamento is written only when CodigoCancelamentoSpecified is true, and the
        /// flag is false by default.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoCancelamentoSpecified;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcPedidoCancelamento {
        
        public tcInfPedidoCancelamento InfPedidoCancelamento;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcConfirmacaoCancelamento {
        
        public tcPedidoCancelamento Pedido;
        
        /// <summary>
        /// DataHora has no DataType, so it carries both date and time.
        /// </summary>
        public System.DateTime DataHora;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcCancelamentoNfse {
        
        public tcConfirmacaoCancelamento Confirmacao;
        
        /// <summary>
        /// versao is an attribute of NfseCancelamento, not a child element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string versao;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class RetCancelamento {
        
        /// <summary>
        /// Flattened: one NfseCancelamento element per entry, directly under RetCancelamento.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("NfseCancelamento")]
        public tcCancelamentoNfse[] NfseCancelamento;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcInfNfse {
        
        /// <summary>
        /// Numero keeps whatever digits the XML holds, leading zeros included.
        /// FunGenericas.retornaNumeroNfse trims them, turning "000123" into "123" and an all-zero
        /// "000" into an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Numero;
        
        public string CodigoVerificacao;
        
        /// <summary>
        /// No DataType, so this is read and written as a full dateTime.
        /// </summary>
        public System.DateTime DataEmissao;
        
        public tcDeclaracaoPrestacaoServico DeclaracaoPrestacaoServico;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcNfse {
        
        public tcInfNfse InfNfse;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class tcCompNfse {
        
        public tcNfse Nfse;
    }
    
    /// <summary>
    /// Same class name as nfse_el_issonline.EnviarLoteRpsEnvio, which carries the lot as text in
    /// arquivo. The two are unrelated types, and this one holds the lot as a structured tcLoteRps.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class EnviarLoteRpsEnvio {
        
        public tcLoteRps LoteRps;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class EnviarLoteRpsResposta {
        
        /// <summary>
        /// Items and ItemsElementName run in parallel, index for index: Items[i] is written under
        /// the name in ItemsElementName[i]. The identifier is needed because NumeroLote and
        /// Protocolo are both strings, so reading code must check the name at the same index before
        /// casting. For example, names {NumeroLote, DataRecebimento, Protocolo} pair with items
        /// {"12", a DateTime, a string}.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("DataRecebimento", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        [System.Xml.Serialization.XmlElementAttribute("NumeroLote", typeof(string), DataType="nonNegativeInteger")]
        [System.Xml.Serialization.XmlElementAttribute("Protocolo", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType3[] ItemsElementName;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarLoteRpsEnvio {
        
        public tcIdentificacaoPrestador Prestador;
        
        public string Protocolo;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class CancelarNfseEnvio {
        
        public tcPedidoCancelamento Pedido;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class CancelarNfseResposta {
        
        /// <summary>
        /// Holds one of two elements. The runtime type of Item tells which one arrived,
        /// ListaMensagemRetorno or RetCancelamento, so callers test it with is before use. When
        /// neither element is present, Item stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        [System.Xml.Serialization.XmlElementAttribute("RetCancelamento", typeof(RetCancelamento))]
        public object Item;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class ConsultarNfseFaixaEnvioFaixa {
        
        /// <summary>
        /// The range holds only its start number.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumeroNfseInicial;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseFaixaEnvio {
        
        public tcIdentificacaoPrestador Prestador;
        
        public ConsultarNfseFaixaEnvioFaixa Faixa;
    }
    
    /// <summary>
    /// ListaNfse wraps the flattened CompNfse entries, one element per NFSe.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class ConsultarNfseFaixaRespostaListaNfse {
        
        [System.Xml.Serialization.XmlElementAttribute("CompNfse")]
        public tcCompNfse[] CompNfse;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseFaixaResposta {
        
        /// <summary>
        /// Same pattern: Item is either a ListaMensagemRetorno or a
        /// ConsultarNfseFaixaRespostaListaNfse, told apart by its runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        [System.Xml.Serialization.XmlElementAttribute("ListaNfse", typeof(ConsultarNfseFaixaRespostaListaNfse))]
        public object Item;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseRpsEnvio {
        
        /// <summary>
        /// Element order follows field order, so IdentificacaoRps is written before Prestador.
        /// </summary>
        public tcIdentificacaoRps IdentificacaoRps;
        
        public tcIdentificacaoPrestador Prestador;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class ConsultarNfseRpsResposta {
        
        /// <summary>
        /// Item is either a tcCompNfse or a ListaMensagemRetorno, told apart by its runtime type;
        /// casting to the wrong one throws InvalidCastException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CompNfse", typeof(tcCompNfse))]
        [System.Xml.Serialization.XmlElementAttribute("ListaMensagemRetorno", typeof(ListaMensagemRetorno))]
        public object Item;
    }
}
