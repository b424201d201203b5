namespace sydavia {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RpsServicePortBinding", Namespace="http://des36.provider.example:8080/issonline/")]
    public class RpsServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public RpsServiceService() {
                		this.Url = "https://203.0.113.10/nfse-teste/RpsServiceService";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void requisitarAidf([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numeroInicial, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numeroFinal, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string tipo, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string quantidade, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string modeloSerie, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string vias, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string nomeGrafica, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string cnpjGrafica, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string validade, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int @return, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("requisitarAidf", new object[] {
                        identificacaoPrestador,
                        numeroInicial,
                        numeroFinal,
                        tipo,
                        quantidade,
                        modeloSerie,
                        vias,
                        nomeGrafica,
                        cnpjGrafica,
                        validade});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public System.IAsyncResult BeginrequisitarAidf(string identificacaoPrestador, string numeroInicial, string numeroFinal, string tipo, string quantidade, string modeloSerie, string vias, string nomeGrafica, string cnpjGrafica, string validade, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("requisitarAidf", new object[] {
                        identificacaoPrestador,
                        numeroInicial,
                        numeroFinal,
                        tipo,
                        quantidade,
                        modeloSerie,
                        vias,
                        nomeGrafica,
                        cnpjGrafica,
                        validade}, callback, asyncState);
        }
        
        public void EndrequisitarAidf(System.IAsyncResult asyncResult, out int @return, out bool returnSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string validarAidf([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoAidf) {
            object[] results = this.Invoke("validarAidf", new object[] {
                        identificacaoAidf});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginvalidarAidf(string identificacaoAidf, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("validarAidf", new object[] {
                        identificacaoAidf}, callback, asyncState);
        }
        
        public string EndvalidarAidf(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public empresa verificarEmpresa([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador) {
            object[] results = this.Invoke("verificarEmpresa", new object[] {
                        identificacaoPrestador});
            return ((empresa)(results[0]));
        }
        
        public System.IAsyncResult BeginverificarEmpresa(string identificacaoPrestador, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("verificarEmpresa", new object[] {
                        identificacaoPrestador}, callback, asyncState);
        }
        
        public empresa EndverificarEmpresa(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((empresa)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public nfseContribuinte verificarContribuinte([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string senha) {
            object[] results = this.Invoke("verificarContribuinte", new object[] {
                        identificacaoPrestador,
                        senha});
            return ((nfseContribuinte)(results[0]));
        }
        
        public System.IAsyncResult BeginverificarContribuinte(string identificacaoPrestador, string senha, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("verificarContribuinte", new object[] {
                        identificacaoPrestador,
                        senha}, callback, asyncState);
        }
        
        public nfseContribuinte EndverificarContribuinte(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((nfseContribuinte)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string autenticarContribuinte([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string senha) {
            object[] results = this.Invoke("autenticarContribuinte", new object[] {
                        identificacaoPrestador,
                        senha});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginautenticarContribuinte(string identificacaoPrestador, string senha, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("autenticarContribuinte", new object[] {
                        identificacaoPrestador,
                        senha}, callback, asyncState);
        }
        
        public string EndautenticarContribuinte(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void finalizarSessao([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string hashIdentificador) {
            this.Invoke("finalizarSessao", new object[] {
                        hashIdentificador});
        }
        
        public System.IAsyncResult BeginfinalizarSessao(string hashIdentificador, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("finalizarSessao", new object[] {
                        hashIdentificador}, callback, asyncState);
        }
        
        public void EndfinalizarSessao(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public cnae[] ConsultarCnae([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador) {
            object[] results = this.Invoke("ConsultarCnae", new object[] {
                        identificacaoPrestador});
            return ((cnae[])(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarCnae(string identificacaoPrestador, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarCnae", new object[] {
                        identificacaoPrestador}, callback, asyncState);
        }
        
        public cnae[] EndConsultarCnae(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((cnae[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public servicoMunic[] ListarServicosMunicipais([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrefeitura) {
            object[] results = this.Invoke("ListarServicosMunicipais", new object[] {
                        identificacaoPrefeitura});
            return ((servicoMunic[])(results[0]));
        }
        
        public System.IAsyncResult BeginListarServicosMunicipais(string identificacaoPrefeitura, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListarServicosMunicipais", new object[] {
                        identificacaoPrefeitura}, callback, asyncState);
        }
        
        public servicoMunic[] EndListarServicosMunicipais(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((servicoMunic[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public servico116Municipal[] ListarServicos116Municipal([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador) {
            object[] results = this.Invoke("ListarServicos116Municipal", new object[] {
                        identificacaoPrestador});
            return ((servico116Municipal[])(results[0]));
        }
        
        public System.IAsyncResult BeginListarServicos116Municipal(string identificacaoPrestador, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ListarServicos116Municipal", new object[] {
                        identificacaoPrestador}, callback, asyncState);
        }
        
        public servico116Municipal[] EndListarServicos116Municipal(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((servico116Municipal[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public situacaoLoteRps ConsultarSituacaoLoteRpsEnvio([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numeroProtocolo) {
            object[] results = this.Invoke("ConsultarSituacaoLoteRpsEnvio", new object[] {
                        identificacaoPrestador,
                        numeroProtocolo});
            return ((situacaoLoteRps)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarSituacaoLoteRpsEnvio(string identificacaoPrestador, string numeroProtocolo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarSituacaoLoteRpsEnvio", new object[] {
                        identificacaoPrestador,
                        numeroProtocolo}, callback, asyncState);
        }
        
        public situacaoLoteRps EndConsultarSituacaoLoteRpsEnvio(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((situacaoLoteRps)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public nfseRpsResposta ConsultarNfseRpsEnvio([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoRps, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador) {
            object[] results = this.Invoke("ConsultarNfseRpsEnvio", new object[] {
                        identificacaoRps,
                        identificacaoPrestador});
            return ((nfseRpsResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarNfseRpsEnvio(string identificacaoRps, string identificacaoPrestador, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfseRpsEnvio", new object[] {
                        identificacaoRps,
                        identificacaoPrestador}, callback, asyncState);
        }
        
        public nfseRpsResposta EndConsultarNfseRpsEnvio(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((nfseRpsResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public nfseResposta ConsultarNfseEnvio([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numeroNfse, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime dataInicial, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool dataInicialSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime dataFinal, [System.Xml.Serialization.XmlIgnoreAttribute()] [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] bool dataFinalSpecified, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoTomador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoItermediarioServico) {
            object[] results = this.Invoke("ConsultarNfseEnvio", new object[] {
                        identificacaoPrestador,
                        numeroNfse,
                        dataInicial,
                        dataInicialSpecified,
                        dataFinal,
                        dataFinalSpecified,
                        identificacaoTomador,
                        identificacaoItermediarioServico});
            return ((nfseResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarNfseEnvio(string identificacaoPrestador, string numeroNfse, System.DateTime dataInicial, bool dataInicialSpecified, System.DateTime dataFinal, bool dataFinalSpecified, string identificacaoTomador, string identificacaoItermediarioServico, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarNfseEnvio", new object[] {
                        identificacaoPrestador,
                        numeroNfse,
                        dataInicial,
                        dataInicialSpecified,
                        dataFinal,
                        dataFinalSpecified,
                        identificacaoTomador,
                        identificacaoItermediarioServico}, callback, asyncState);
        }
        
        public nfseResposta EndConsultarNfseEnvio(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((nfseResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public nfseResposta ConsultarLoteRpsEnvio([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numeroProtocolo) {
            object[] results = this.Invoke("ConsultarLoteRpsEnvio", new object[] {
                        identificacaoPrestador,
                        numeroProtocolo});
            return ((nfseResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarLoteRpsEnvio(string identificacaoPrestador, string numeroProtocolo, System.AsyncCallback callback, object asyncState) {
                        nfsecomum.Log.WriteLine("Aqui 3");
                        return this.BeginInvoke("ConsultarLoteRpsEnvio", new object[] {
                        identificacaoPrestador,
                        numeroProtocolo}, callback, asyncState);
        }
        
        public nfseResposta EndConsultarLoteRpsEnvio(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((nfseResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public nfseRpsResposta CancelarNfseEnvio([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string numeroNfse) {
            object[] results = this.Invoke("CancelarNfseEnvio", new object[] {
                        identificacaoPrestador,
                        numeroNfse});
            return ((nfseRpsResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginCancelarNfseEnvio(string identificacaoPrestador, string numeroNfse, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelarNfseEnvio", new object[] {
                        identificacaoPrestador,
                        numeroNfse}, callback, asyncState);
        }
        
        public nfseRpsResposta EndCancelarNfseEnvio(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((nfseRpsResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public loteRpsResposta EnviarLoteRpsEnvio([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string hashIdentificador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arquivo) {
            object[] results = this.Invoke("EnviarLoteRpsEnvio", new object[] {
                        identificacaoPrestador,
                        hashIdentificador,
                        arquivo});
            return ((loteRpsResposta)(results[0]));
        }
        
        public System.IAsyncResult BeginEnviarLoteRpsEnvio(string identificacaoPrestador, string hashIdentificador, string arquivo, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnviarLoteRpsEnvio", new object[] {
                        identificacaoPrestador,
                        hashIdentificador,
                        arquivo}, callback, asyncState);
        }
        
        public loteRpsResposta EndEnviarLoteRpsEnvio(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((loteRpsResposta)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConsultarUltimoLote([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int @return, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("ConsultarUltimoLote", new object[] {
                        identificacaoPrestador});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public System.IAsyncResult BeginConsultarUltimoLote(string identificacaoPrestador, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarUltimoLote", new object[] {
                        identificacaoPrestador}, callback, asyncState);
        }
        
        public void EndConsultarUltimoLote(System.IAsyncResult asyncResult, out int @return, out bool returnSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://des36.provider.example:8080/issonline/", ResponseNamespace="http://des36.provider.example:8080/issonline/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConsultarUltimaRps([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string identificacaoPrestador, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out int @return, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] out bool returnSpecified) {
            object[] results = this.Invoke("ConsultarUltimaRps", new object[] {
                        identificacaoPrestador});
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
        
        public System.IAsyncResult BeginConsultarUltimaRps(string identificacaoPrestador, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarUltimaRps", new object[] {
                        identificacaoPrestador}, callback, asyncState);
        }
        
        public void EndConsultarUltimaRps(System.IAsyncResult asyncResult, out int @return, out bool returnSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            @return = ((int)(results[0]));
            returnSpecified = ((bool)(results[1]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.provider.example:8080/issonline/")]
    public class empresa {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endereco;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] logo;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numDiasCoversaoRps;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string utilizaIntermediario;
    }
}
