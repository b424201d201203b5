// Envelopes com que o integrador entrega cada operação ao plugin: a mensagem ABRASF e
// os complementos que ela não traz.
namespace nfsetipos {
    
    /// <summary>
    /// Usuario and Senha are read as plain text elements of the envelope XML, in the ABRASF
    /// namespace like every type in this file.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class BeltaroCredenciais {
        
        public string Usuario;
        
        public string Senha;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class BeltaroComplementoLote {
        
        /// <summary>
        /// This DadosPrestador is nfsetipos.tcDadosPrestador, with names, address and contact only;
        /// it has none of the identification or tax flags of nfse_el.tcDadosPrestador.
        /// </summary>
        public tcDadosPrestador DadosPrestador;
        
        public string NomeMunicipioPrestador;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class BeltaroComplementoRps {
        
        public string InscricaoEstadualTomador;
        
        public string Observacao;
        
        public string NomeMunicipioTomador;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    public class BeltaroComplementoServicos {
        
        /// <summary>
        /// The RPS identification is the only field here that can tie an entry to one RPS of the
        /// lot.
        /// </summary>
        public tcIdentificacaoRps IdentificacaoRps;
        
        public tcDadosServico Servico;
        
        /// <summary>
        /// Quantidade and ValorUnitario are decimals, while nfse_el.tcServico keeps Quantidade as a
        /// string.
        /// </summary>
        public decimal Quantidade;
        
        public decimal ValorUnitario;
    }
    
    /// <summary>
    /// The root element is BeltaroEnviarLoteRpsEnvio in the ABRASF namespace.
    /// XmlSerializer.Deserialize, as the example program calls it, rejects a file whose root name
    /// or namespace differs by throwing InvalidOperationException.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroEnviarLoteRpsEnvio {
        
        public EnviarLoteRpsEnvio EnviarLoteRpsEnvio;
        
        public BeltaroCredenciais Credenciais;
        
        public BeltaroComplementoLote ComplementoLote;
        
        /// <summary>
        /// XmlElement on an array flattens it: each ComplementoRps element sits directly under the
        /// root with no wrapper, and ComplementoServicos below works the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ComplementoRps")]
        public BeltaroComplementoRps[] ComplementoRps;
        
        [System.Xml.Serialization.XmlElementAttribute("ComplementoServicos")]
        public BeltaroComplementoServicos[] ComplementoServicos;
    }
    
    /// <summary>
    /// This envelope and the ones after it each wrap a single ABRASF message, with no credentials
    /// or complements.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroConsultarLoteRpsEnvio {
        
        public ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroCancelarNfseEnvio {
        
        public CancelarNfseEnvio CancelarNfseEnvio;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroConsultarNfseEnvio {
        
        /// <summary>
        /// The consult envelope carries the range variant, ConsultarNfseFaixaEnvio.
        /// </summary>
        public ConsultarNfseFaixaEnvio ConsultarNfseFaixaEnvio;
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.abrasf.org.br/nfse.xsd", IsNullable=false)]
    public class BeltaroConsultarNfseRpsEnvio {
        
        public ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio;
    }
}
