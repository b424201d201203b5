using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Xml;
using System.CodeDom.Compiler;

namespace sydavia {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class situacaoLoteRps {
		
		private string[] mensagensField;
		
		private string numeroLoteField;
		
		private int situacaoLoteRps1Field;
		
		private bool situacaoLoteRps1FieldSpecified;
		
		[System.Xml.Serialization.XmlElementAttribute("mensagens", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string[] mensagens {
			get {
				return this.mensagensField;
			}
			set {
				this.mensagensField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string numeroLote {
			get {
				return this.numeroLoteField;
			}
			set {
				this.numeroLoteField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("situacaoLoteRps", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int situacaoLoteRps1 {
			get {
				return this.situacaoLoteRps1Field;
			}
			set {
				this.situacaoLoteRps1Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool situacaoLoteRps1Specified {
			get {
				return this.situacaoLoteRps1FieldSpecified;
			}
			set {
				this.situacaoLoteRps1FieldSpecified = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class loteRpsResposta {
		
		private System.DateTime dataRecebimentoField;
		
		private bool dataRecebimentoFieldSpecified;
		
		private string[] mensagensField;
		
		private string numeroLoteField;
		
		private string numeroProtocoloField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime dataRecebimento {
			get {
				return this.dataRecebimentoField;
			}
			set {
				this.dataRecebimentoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool dataRecebimentoSpecified {
			get {
				return this.dataRecebimentoFieldSpecified;
			}
			set {
				this.dataRecebimentoFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("mensagens", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string[] mensagens {
			get {
				return this.mensagensField;
			}
			set {
				this.mensagensField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string numeroLote {
			get {
				return this.numeroLoteField;
			}
			set {
				this.numeroLoteField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string numeroProtocolo {
			get {
				return this.numeroProtocoloField;
			}
			set {
				this.numeroProtocoloField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(servico116Municipal))]
	public class servicoMunic {
		
		private string aliquotaField;
		
		private string codigoField;
		
		private string denominacaoField;
		
		private string retencaoField;
		
		private string tipoServicoField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string aliquota {
			get {
				return this.aliquotaField;
			}
			set {
				this.aliquotaField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string codigo {
			get {
				return this.codigoField;
			}
			set {
				this.codigoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string denominacao {
			get {
				return this.denominacaoField;
			}
			set {
				this.denominacaoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string retencao {
			get {
				return this.retencaoField;
			}
			set {
				this.retencaoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string tipoServico {
			get {
				return this.tipoServicoField;
			}
			set {
				this.tipoServicoField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class servico116Municipal : servicoMunic {
		
		private string atividadePrincipalField;
		
		private string codigoCnaeField;
		
		private string codigoServico116Field;
		
		private string nomeCnaeField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string atividadePrincipal {
			get {
				return this.atividadePrincipalField;
			}
			set {
				this.atividadePrincipalField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string codigoCnae {
			get {
				return this.codigoCnaeField;
			}
			set {
				this.codigoCnaeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string codigoServico116 {
			get {
				return this.codigoServico116Field;
			}
			set {
				this.codigoServico116Field = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string nomeCnae {
			get {
				return this.nomeCnaeField;
			}
			set {
				this.nomeCnaeField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class cnae {
		
		private string atividadePrincipalField;
		
		private string codigoCnaeField;
		
		private string codigoServicoField;
		
		private string nomeCnaeField;
		
		private string nomeServicoField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string atividadePrincipal {
			get {
				return this.atividadePrincipalField;
			}
			set {
				this.atividadePrincipalField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string codigoCnae {
			get {
				return this.codigoCnaeField;
			}
			set {
				this.codigoCnaeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string codigoServico {
			get {
				return this.codigoServicoField;
			}
			set {
				this.codigoServicoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string nomeCnae {
			get {
				return this.nomeCnaeField;
			}
			set {
				this.nomeCnaeField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string nomeServico {
			get {
				return this.nomeServicoField;
			}
			set {
				this.nomeServicoField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class nfseResposta {
		
		private string[] mensagensField;
		
		private nfeRpsNotaFiscal[] notasFiscaisField;
		
		[System.Xml.Serialization.XmlElementAttribute("mensagens", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string[] mensagens {
			get {
				return this.mensagensField;
			}
			set {
				this.mensagensField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("notasFiscais", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public nfeRpsNotaFiscal[] notasFiscais {
			get {
				return this.notasFiscaisField;
			}
			set {
				this.notasFiscaisField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class nfseRpsResposta {
		
		private string[] mensagensField;
		
		private nfeRpsNotaFiscal nfeRpsNotaFiscalField;
		
		[System.Xml.Serialization.XmlElementAttribute("mensagens", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
		public string[] mensagens {
			get {
				return this.mensagensField;
			}
			set {
				this.mensagensField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public nfeRpsNotaFiscal nfeRpsNotaFiscal {
			get {
				return this.nfeRpsNotaFiscalField;
			}
			set {
				this.nfeRpsNotaFiscalField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class nfeRpsNotaFiscal {
		
		private System.DateTime dataProcessamentoField;
		
		private bool dataProcessamentoFieldSpecified;
		
		private string idNfseCanceladaField;
		
		private string idNotaField;
		
		private string idRpsField;
		
		private string numeroField;
		
		private bool numeroFieldSpecified;
		
		private string rpsNumeroField;
		
		private string situacaoField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.DateTime dataProcessamento {
			get {
				return this.dataProcessamentoField;
			}
			set {
				this.dataProcessamentoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool dataProcessamentoSpecified {
			get {
				return this.dataProcessamentoFieldSpecified;
			}
			set {
				this.dataProcessamentoFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string idNfseCancelada {
			get {
				return this.idNfseCanceladaField;
			}
			set {
				this.idNfseCanceladaField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string idNota {
			get {
				return this.idNotaField;
			}
			set {
				this.idNotaField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string idRps {
			get {
				return this.idRpsField;
			}
			set {
				this.idRpsField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string numero {
			get {
				return this.numeroField;
			}
			set {
				this.numeroField = value;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool numeroSpecified {
			get {
				return this.numeroFieldSpecified;
			}
			set {
				this.numeroFieldSpecified = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string rpsNumero {
			get {
				return this.rpsNumeroField;
			}
			set {
				this.rpsNumeroField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string situacao {
			get {
				return this.situacaoField;
			}
			set {
				this.situacaoField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://des36.el.com.br:8080/el-issonline/")]
	public class nfseContribuinte {
		
		private string bairroField;
		
		private string cepField;
		
		private string emailField;
		
		private string estadoField;
		
		private string inscEstadField;
		
		private string inscMunicField;
		
		private string logradouroField;
		
		private string municipioField;
		
		private string naturezaTributacaoField;
		
		private string nomeFantasiaField;
		
		private string numeroField;
		
		private string optanteSimplesField;
		
		private string razaoSocialField;
		
		private string regimeTributacaoField;
		
		private string siglaEstadoField;
		
		private string siteField;
		
		private string telefoneField;
		
		private string tipoLogradouroField;
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string bairro {
			get {
				return this.bairroField;
			}
			set {
				this.bairroField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string cep {
			get {
				return this.cepField;
			}
			set {
				this.cepField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string email {
			get {
				return this.emailField;
			}
			set {
				this.emailField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string estado {
			get {
				return this.estadoField;
			}
			set {
				this.estadoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string inscEstad {
			get {
				return this.inscEstadField;
			}
			set {
				this.inscEstadField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string inscMunic {
			get {
				return this.inscMunicField;
			}
			set {
				this.inscMunicField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string logradouro {
			get {
				return this.logradouroField;
			}
			set {
				this.logradouroField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string municipio {
			get {
				return this.municipioField;
			}
			set {
				this.municipioField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string naturezaTributacao {
			get {
				return this.naturezaTributacaoField;
			}
			set {
				this.naturezaTributacaoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string nomeFantasia {
			get {
				return this.nomeFantasiaField;
			}
			set {
				this.nomeFantasiaField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string numero {
			get {
				return this.numeroField;
			}
			set {
				this.numeroField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string optanteSimples {
			get {
				return this.optanteSimplesField;
			}
			set {
				this.optanteSimplesField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string razaoSocial {
			get {
				return this.razaoSocialField;
			}
			set {
				this.razaoSocialField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string regimeTributacao {
			get {
				return this.regimeTributacaoField;
			}
			set {
				this.regimeTributacaoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string siglaEstado {
			get {
				return this.siglaEstadoField;
			}
			set {
				this.siglaEstadoField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string site {
			get {
				return this.siteField;
			}
			set {
				this.siteField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string telefone {
			get {
				return this.telefoneField;
			}
			set {
				this.telefoneField = value;
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string tipoLogradouro {
			get {
				return this.tipoLogradouroField;
			}
			set {
				this.tipoLogradouroField = value;
			}
		}
	}
}
