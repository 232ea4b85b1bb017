// Stand-in do framework WK do fabricante (que não pode ser obtido): o contexto do cálculo de um
// funcionário e um substituto simples do motor de regras de cálculo da folha. Ver README.
using System.Collections.Generic;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;

namespace WK.Radar.Folha.Biz.Ocorrencias
{
	/// <summary>
	/// Ocorrência de uma regra no cálculo de um funcionário: é registrada e o cálculo continua.
	/// </summary>
	public class OcorrenciaCalculoException : OcorrenciaException
	{
		public OcorrenciaCalculoException(string mensagem)
			: base(mensagem)
		{
		}
	}
}

namespace WK.Radar.Folha
{
	/// <summary>
	/// As ocorrências do cálculo de um funcionário.
	/// </summary>
	public class Ocorrencias : List<OcorrenciaException>
	{
		public class OcorrenciaCalculoException : Biz.Ocorrencias.OcorrenciaCalculoException
		{
			public OcorrenciaCalculoException(string mensagem)
				: base(mensagem)
			{
			}
		}
	}

	public class ParametrosComposicaoValores
	{
		public ParametrosComposicaoValores(AbreEmpresaResult empresa)
		{
			this.Empresa = empresa;
		}

		public AbreEmpresaResult Empresa { get; private set; }
		public Calculo Calculo { get; set; }
		public FolhaFuncionarioCollection FolhaFuncionarioCollection { get; set; }
	}

	public class ContextoCalculoFuncionarioSimplificado
	{
		public ContextoCalculoFuncionarioSimplificado(Funcionario funcionario, ParametrosComposicaoValores parametros)
		{
			this.Funcionario = funcionario;
			this.Parametros = parametros;
			this.EventoBiz = new EventoBiz(parametros.Empresa);
			this.RegraBiz = new RegraBiz(parametros.Empresa);
			this.Ocorrencias = new Ocorrencias();
		}

		public Funcionario Funcionario { get; private set; }
		public ParametrosComposicaoValores Parametros { get; private set; }
		public EventoBiz EventoBiz { get; private set; }
		public RegraBiz RegraBiz { get; private set; }
		public Ocorrencias Ocorrencias { get; private set; }
	}

	public class ResultadoProcessamentoRegra
	{
		public ResultadoProcessamentoRegra(FolhaFuncionarioInfo[] informacoesFolha)
		{
			this.InformacoesFolha = informacoesFolha;
		}

		public FolhaFuncionarioInfo[] InformacoesFolha { get; private set; }
	}

	/// <summary>
	/// Substituto simples de uma regra de cálculo do fabricante (regras.xml): o valor calculado do evento
	/// vai para a informação TipoInformacao, no valor TipoValor. O funcionário sem as informações da folha
	/// é uma ocorrência.
	/// </summary>
	public class Regra
	{
		public string Nome { get; set; }
		public TipoInformacaoFolha TipoInformacao { get; set; }
		public TipoValorInformacaoFolha TipoValor { get; set; }

		public ResultadoProcessamentoRegra ProcessaEvento(ContextoCalculoFuncionarioSimplificado contexto, EventoCalculado eventoCalculado)
		{
			Funcionario funcionario = contexto.Funcionario;
			if (funcionario.GetInformacaoAdicional(Modulo.Folha) == null)
				throw new Ocorrencias.OcorrenciaCalculoException(string.Format("Funcionário {0} sem as informações da folha: regra '{1}' não calculada.", funcionario.Codigo, this.Nome));
			FolhaFuncionarioInfo info = new FolhaFuncionarioInfo();
			info.IdCalculo = contexto.Parametros.Calculo.Id;
			info.Competencia = contexto.Parametros.Calculo.Competencia;
			info.IdFuncionario = funcionario.Id;
			info.TipoInformacao = this.TipoInformacao;
			info.AdicionaValorInformacao(new ValorFolhaFuncionario(this.TipoValor, eventoCalculado.ValorCalculado));
			return new ResultadoProcessamentoRegra(new FolhaFuncionarioInfo[] { info });
		}
	}
}
