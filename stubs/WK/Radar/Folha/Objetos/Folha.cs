// Stand-in do framework WK do fabricante (que não pode ser obtido): os objetos da folha de
// pagamento, gravados nos arquivos XML da pasta da Folha de cada empresa. Ver README.
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace WK.Radar.Folha.Objetos
{
	/// <summary>
	/// Mês e ano (MM/aaaa); '00/0000' é MinValue. Nos arquivos XML é gravada como texto MM/aaaa.
	/// </summary>
	public struct Competencia : IComparable<Competencia>, IXmlSerializable
	{
		public static readonly Competencia MinValue = new Competencia(0, 0);

		private int mes;
		private int ano;

		public Competencia(int mes, int ano)
		{
			this.mes = mes;
			this.ano = ano;
		}

		public int Mes
		{
			get { return this.mes; }
		}

		public int Ano
		{
			get { return this.ano; }
		}

		public int CompareTo(Competencia outra)
		{
			return (this.ano * 100 + this.mes).CompareTo(outra.ano * 100 + outra.mes);
		}

		public static bool operator ==(Competencia a, Competencia b)
		{
			return a.CompareTo(b) == 0;
		}

		public static bool operator !=(Competencia a, Competencia b)
		{
			return !(a == b);
		}

		public override bool Equals(object outra)
		{
			return outra is Competencia && this == (Competencia)outra;
		}

		public override int GetHashCode()
		{
			return this.ano * 100 + this.mes;
		}

		public override string ToString()
		{
			return this.mes.ToString("D2") + "/" + this.ano.ToString("D4");
		}

		XmlSchema IXmlSerializable.GetSchema()
		{
			return null;
		}

		void IXmlSerializable.ReadXml(XmlReader reader)
		{
			string[] partes = reader.ReadElementContentAsString().Split('/');
			this.mes = int.Parse(partes[0]);
			this.ano = int.Parse(partes[1]);
		}

		void IXmlSerializable.WriteXml(XmlWriter writer)
		{
			writer.WriteString(this.ToString());
		}
	}

	public enum TipoAcumulador
	{
		[EnumDescricao("INSS")]
		INSS,
		[EnumDescricao("INSS indenização juiz")]
		INSSIndenizajuiz,
		[EnumDescricao("INSS autônomo")]
		INSSAutonomo,
		[EnumDescricao("INSS 13º salário")]
		INSS139salario,
		[EnumDescricao("INSS aposentadoria")]
		INSSAPosentadoria,
		[EnumDescricao("FGTS")]
		FGTS,
		[EnumDescricao("FGTS aviso")]
		FGTSAviso,
		[EnumDescricao("IRRF 13º salário diferenças")]
		I13SalarioIRRFDiferencas,
		[EnumDescricao("INSS 13º salário diferenças")]
		I13SalarioINSSDiferencas,
		[EnumDescricao("Data do último fechamento")]
		DataUltimoFechamento,
		[EnumDescricao("Rateio por centro de custo feito")]
		RateioCentroCustoOK,
		[EnumDescricao("Pode fazer rateio por departamento")]
		PodeFazerRateioDepartamento,
		[EnumDescricao("Pode fazer rateio por pacote")]
		PodeFazerRateioPacote,
		[EnumDescricao("Dias de saldo da competência")]
		QtdeDiasSaldoCompetencia
	}

	public enum TipoOperacao
	{
		Ignorar,
		Adicao,
		Subtracao
	}

	public enum TipoFolha
	{
		[EnumDescricao("Mensal")]
		Mensal,
		[EnumDescricao("Rescisão")]
		Rescisao,
		[EnumDescricao("Férias")]
		Ferias
	}

	/// <summary>
	/// Onde o cálculo grava as suas folhas: FOPA nos arquivos fopaMMAA.xml, FPAC na composição de valores (fpacMMAA.xml).
	/// </summary>
	public enum TipoFolhaGerada
	{
		FOPA,
		FPAC
	}

	public enum TipoEvento
	{
		Provento,
		Desconto,
		Vantagem,
		Outros
	}

	public enum TipoInformacaoFolha
	{
		Totalizadores,
		CapitalSocial,
		Cadin,
		Cbo2002,
		Cfop,
		CNPJ,
		ContaContabil,
		DadosGPS,
		DadosPIS,
		EntidadeFolha,
		EntidadeFP,
		Aviso,
		EquiparacaoSalarial,
		DatasDesligamento,
		Dependente,
		DirfPensao,
		EmpregadoDireito,
		ExperienciaBem,
		FatorRh,
		JornadaEmpregado,
		JornadaComplementar,
		LancamentoSerie,
		Periodo,
		FeriasIndividual,
		Saldo12x36,
		SalarioMinimo,
		Seguranca,
		SubstituicaoSalarial,
		FeriasCLT,
		Cessao,
		Atividade,
		ParametroIRRFManual,
		ParametroINSSManual,
		EventosEsporadicos,
		Afastamento
	}

	public enum TipoValorInformacaoFolha
	{
		Valor,
		TotalProventos,
		TotalDescontos,
		TotalVantagens,
		TotalOutros
	}

	public class FuncionarioFolhaInformacaoAdicional
	{
		public int CodigoCategoria { get; set; }
	}

	/// <summary>
	/// Um centro de custo do funcionário e o percentual que lhe cabe.
	/// </summary>
	public class CentroCustoFuncionario
	{
		public int IdCentroCusto { get; set; }
		public decimal Percentual { get; set; }
	}

	public class Funcionario
	{
		public Funcionario()
		{
			this.CentrosCusto = new List<CentroCustoFuncionario>();
		}

		public int Id { get; set; }
		public int Codigo { get; set; }
		public string Nome { get; set; }
		/// <summary>DateTime.MinValue: não demitido.</summary>
		public DateTime DataDemissao { get; set; }
		public bool FilialInativa { get; set; }
		public FuncionarioFolhaInformacaoAdicional InformacaoAdicionalFolha { get; set; }
		public List<CentroCustoFuncionario> CentrosCusto { get; set; }

		public object GetInformacaoAdicional(Modulo modulo)
		{
			return modulo == Modulo.Folha ? this.InformacaoAdicionalFolha : null;
		}
	}

	public class Acumulador
	{
		public TipoAcumulador Tipo { get; set; }
		public TipoOperacao Operacao { get; set; }
	}

	public class Evento
	{
		public Evento()
		{
			this.Acumuladores = new List<Acumulador>();
		}

		public int Id { get; set; }
		public int IdTabelaEventos { get; set; }
		public int Codigo { get; set; }
		/// <summary>Nome da regra de cálculo (regras.xml).</summary>
		public string Regra { get; set; }
		public TipoEvento Tipo { get; set; }
		public List<Acumulador> Acumuladores { get; set; }

		public Acumulador[] GetAcumuladores()
		{
			return this.Acumuladores.ToArray();
		}
	}

	public class Calculo
	{
		public int Id { get; set; }
		public Competencia Competencia { get; set; }
		public TipoFolha TipoFolha { get; set; }
		public TipoFolhaGerada TipoFolhaGerada { get; set; }
	}

	public class EventoCalculado
	{
		public int IdEvento { get; set; }
		public int IdTabelaEventos { get; set; }
		public decimal Referencia { get; set; }
		public decimal ValorCalculado { get; set; }
	}

	public class Totalizador
	{
		public Totalizador()
		{
		}

		public Totalizador(TipoAcumulador tipoAcumulador)
		{
			this.TipoAcumulador = tipoAcumulador;
		}

		public Totalizador(Totalizador outro)
		{
			this.TipoAcumulador = outro.TipoAcumulador;
			this.IdFuncionario = outro.IdFuncionario;
			this.Competencia = outro.Competencia;
			this.ValorAcumulado = outro.ValorAcumulado;
			this.ValorBase = outro.ValorBase;
			this.ValorCalculado = outro.ValorCalculado;
			this.Referencia = outro.Referencia;
		}

		public TipoAcumulador TipoAcumulador { get; set; }
		public int IdFuncionario { get; set; }
		[XmlIgnore]
		public Competencia Competencia { get; set; }
		public decimal ValorAcumulado { get; set; }
		public decimal ValorBase { get; set; }
		public decimal ValorCalculado { get; set; }
		public decimal Referencia { get; set; }
	}

	public class ValorFolhaFuncionario
	{
		public ValorFolhaFuncionario()
		{
		}

		public ValorFolhaFuncionario(TipoValorInformacaoFolha tipo, decimal valor)
		{
			this.Tipo = tipo;
			this.Valor = valor;
		}

		public TipoValorInformacaoFolha Tipo { get; set; }
		public decimal Valor { get; set; }
	}

	/// <summary>
	/// Uma informação da folha do funcionário (infofolha.xml; com centro de custo, infofolhacc.xml).
	/// </summary>
	public class FolhaFuncionarioInfo
	{
		public FolhaFuncionarioInfo()
		{
			this.Valores = new List<ValorFolhaFuncionario>();
		}

		public int IdCalculo { get; set; }
		public Competencia Competencia { get; set; }
		public int IdFuncionario { get; set; }
		public int IdCentroCusto { get; set; }
		public TipoInformacaoFolha TipoInformacao { get; set; }
		public TipoFolha TipoFolha { get; set; }
		public List<ValorFolhaFuncionario> Valores { get; set; }

		/// <summary>
		/// Soma o valor ao do mesmo tipo; um tipo novo entra na lista.
		/// </summary>
		public void AdicionaValorInformacao(ValorFolhaFuncionario valor)
		{
			ValorFolhaFuncionario existente = this.Valores.Find(v => v.Tipo == valor.Tipo);
			if (existente != null)
				existente.Valor += valor.Valor;
			else
				this.Valores.Add(new ValorFolhaFuncionario(valor.Tipo, valor.Valor));
		}

		public void AdicionaValorInformacao(ValorFolhaFuncionario[] valores)
		{
			foreach (ValorFolhaFuncionario valor in valores)
				this.AdicionaValorInformacao(valor);
		}

		public ValorFolhaFuncionario[] GetValores()
		{
			return this.Valores.ToArray();
		}
	}

	public class FolhaFuncionarioInfoCollection : List<FolhaFuncionarioInfo>
	{
		public FolhaFuncionarioInfoCollection()
		{
		}

		public FolhaFuncionarioInfoCollection(FolhaFuncionarioInfo[] infos)
			: base(infos)
		{
		}
	}

	/// <summary>
	/// A folha de um funcionário num cálculo: os eventos calculados e os totalizadores dos acumuladores.
	/// O cálculo, o tipo de folha e a competência vêm da coleção em que está.
	/// </summary>
	public class FolhaFuncionario
	{
		public FolhaFuncionario()
		{
			this.EventosCalculados = new List<EventoCalculado>();
			this.Totalizadores = new List<Totalizador>();
			this.Informacoes = new FolhaFuncionarioInfoCollection();
		}

		public int IdFuncionario { get; set; }
		public int IdCentroCusto { get; set; }
		[XmlIgnore]
		public int IdCalculo { get; set; }
		[XmlIgnore]
		public TipoFolha TipoFolha { get; set; }
		[XmlIgnore]
		public Competencia Competencia { get; set; }
		public List<EventoCalculado> EventosCalculados { get; set; }
		public List<Totalizador> Totalizadores { get; set; }
		/// <summary>As informações da folha não ficam no arquivo da folha (DataServiceInfoFolha).</summary>
		[XmlIgnore]
		public FolhaFuncionarioInfoCollection Informacoes { get; private set; }

		public bool TemEventosCalculados
		{
			get { return this.EventosCalculados.Count > 0; }
		}

		public EventoCalculado[] GetEventosCalculados()
		{
			return this.EventosCalculados.ToArray();
		}

		public Totalizador[] GetTotalizadores()
		{
			return this.Totalizadores.ToArray();
		}

		/// <summary>
		/// Remove o totalizador do mesmo tipo de acumulador.
		/// </summary>
		public void RemoveTotalizador(Totalizador totalizador)
		{
			this.Totalizadores.RemoveAll(t => t.TipoAcumulador == totalizador.TipoAcumulador);
		}

		public void AdicionaTotalizador(Totalizador totalizador)
		{
			this.Totalizadores.Add(totalizador);
		}

		public void AdicionaFolhaFuncionarioInfo(FolhaFuncionarioInfoCollection infos)
		{
			this.Informacoes.AddRange(infos);
		}
	}

	/// <summary>
	/// As folhas de um cálculo e tipo de folha: uma entrada de fopaMMAA.xml (ou fpacMMAA.xml, foccMMAA.xml).
	/// </summary>
	public class FolhaFuncionarioCollection
	{
		public FolhaFuncionarioCollection()
		{
			this.Folhas = new List<FolhaFuncionario>();
		}

		public FolhaFuncionarioCollection(FolhaFuncionario[] folhas)
		{
			this.Folhas = new List<FolhaFuncionario>(folhas);
			this.TipoFolha = folhas[0].TipoFolha;
			this.IdCalculo = folhas[0].IdCalculo;
			this.Competencia = folhas[0].Competencia;
		}

		public TipoFolha TipoFolha { get; set; }
		public int IdCalculo { get; set; }
		[XmlIgnore]
		public Competencia Competencia { get; set; }
		public List<FolhaFuncionario> Folhas { get; set; }

		public int Count
		{
			get { return this.Folhas.Count; }
		}

		public FolhaFuncionario this[int indice]
		{
			get { return this.Folhas[indice]; }
		}

		public FolhaFuncionario[] GetFolhas()
		{
			return this.Folhas.ToArray();
		}

		public FolhaFuncionarioInfoCollection GetInformacoesFolhaFuncionario()
		{
			FolhaFuncionarioInfoCollection infos = new FolhaFuncionarioInfoCollection();
			foreach (FolhaFuncionario folha in this.Folhas)
				infos.AddRange(folha.Informacoes);
			return infos;
		}
	}

	/// <summary>
	/// Os eventos calculados de um funcionário, somados pelo tipo de cada evento.
	/// </summary>
	public class EventoCalculadoCollection
	{
		private List<KeyValuePair<EventoCalculado, Evento>> eventos = new List<KeyValuePair<EventoCalculado, Evento>>();

		public void Add(EventoCalculado eventoCalculado, Evento evento)
		{
			this.eventos.Add(new KeyValuePair<EventoCalculado, Evento>(eventoCalculado, evento));
		}

		private decimal Total(TipoEvento tipo)
		{
			decimal total = 0;
			foreach (KeyValuePair<EventoCalculado, Evento> evento in this.eventos)
			{
				if (evento.Value.Tipo == tipo)
					total += evento.Key.ValorCalculado;
			}
			return total;
		}

		public decimal TotalProventos
		{
			get { return this.Total(TipoEvento.Provento); }
		}

		public decimal TotalDescontos
		{
			get { return this.Total(TipoEvento.Desconto); }
		}

		public decimal TotalVantagens
		{
			get { return this.Total(TipoEvento.Vantagem); }
		}

		public decimal TotalOutros
		{
			get { return this.Total(TipoEvento.Outros); }
		}
	}

	/// <summary>
	/// A provisão (férias e 13º) de um funcionário num cálculo (provisao.xml; com centro de custo, provisaocc.xml).
	/// </summary>
	public class ProvisaoFuncionario
	{
		public int IdCalculo { get; set; }
		public int IdFuncionario { get; set; }
		public int IdCentroCusto { get; set; }
		public decimal ValorFerias { get; set; }
		public decimal ValorDecimoTerceiro { get; set; }
	}

	public class ProvisaoCollection
	{
		private List<ProvisaoFuncionario> provisoes;

		public ProvisaoCollection(ProvisaoFuncionario[] provisoes)
		{
			this.provisoes = new List<ProvisaoFuncionario>(provisoes);
		}

		public ProvisaoFuncionario[] GetProvisoes()
		{
			return this.provisoes.ToArray();
		}
	}

	/// <summary>
	/// Propriedades da folha da empresa (propriedadesfolha.xml).
	/// </summary>
	public class PropriedadesFolha
	{
		public bool EfetuarRateioCentroCusto { get; set; }
	}

	/// <summary>
	/// A RAIS de um ano.
	/// </summary>
	public class Rais
	{
		public int Ano { get; set; }
	}
}
