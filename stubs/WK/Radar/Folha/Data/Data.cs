// Stand-in do framework WK do fabricante (que não pode ser obtido): os serviços de dados da
// folha, sobre os arquivos XML da pasta da Folha da empresa (ver README para cada arquivo).
using System;
using System.Collections.Generic;
using WK.Radar.Data;
using WK.Radar.Folha.Objetos;
using WK.Xml;

namespace WK.Radar.Folha.Data
{
	public class CalculoFiltro
	{
		public Competencia CompetenciaInicial { get; set; }
		public Competencia CompetenciaFinal { get; set; }
		public TipoFolha TipoFolha { get; set; }
		public bool IncluirRescisao { get; set; }
		public bool IncluirFerias { get; set; }
	}

	/// <summary>
	/// Os cálculos adicionados; sem nenhum, as competências de inicial a final.
	/// </summary>
	public class FolhaFuncionarioFiltro
	{
		private List<int> calculos = new List<int>();

		public Competencia CompetenciaInicial { get; set; }
		public Competencia CompetenciaFinal { get; set; }

		public void AdicionaCalculo(int idCalculo)
		{
			this.calculos.Add(idCalculo);
		}

		internal bool Contem(Calculo calculo)
		{
			if (this.calculos.Count > 0)
				return this.calculos.Contains(calculo.Id);
			return Arquivos.NoPeriodo(calculo.Competencia, this.CompetenciaInicial, this.CompetenciaFinal);
		}
	}

	public class FuncionarioFiltro
	{
		public bool IncluirFiliaisInativas { get; set; }
		public bool IncluirDemitidos { get; set; }
	}

	/// <summary>
	/// Os cálculos e funcionários adicionados; sem nenhum, todos.
	/// </summary>
	public class FolhaFuncionarioInfoFiltro
	{
		private List<int> calculos = new List<int>();
		private List<int> funcionarios = new List<int>();

		public void AdicionaCalculo(int idCalculo)
		{
			this.calculos.Add(idCalculo);
		}

		public void AdicionaFuncionario(int idFuncionario)
		{
			this.funcionarios.Add(idFuncionario);
		}

		internal bool Contem(FolhaFuncionarioInfo info)
		{
			return (this.calculos.Count == 0 || this.calculos.Contains(info.IdCalculo))
				&& (this.funcionarios.Count == 0 || this.funcionarios.Contains(info.IdFuncionario));
		}
	}

	/// <summary>
	/// Os arquivos da Folha de uma empresa.
	/// </summary>
	internal static class Arquivos
	{
		public static string Caminho(AbreEmpresaResult empresa, string nome)
		{
			return RadarInstalacao.GetDiretorioDados(Modulo.Folha, empresa.Empresa) + nome;
		}

		/// <summary>
		/// O arquivo da competência: prefixo, mês e ano com dois dígitos (fopa0126.xml).
		/// </summary>
		public static string Caminho(AbreEmpresaResult empresa, string prefixo, Competencia competencia)
		{
			return Caminho(empresa, string.Format("{0}{1:D2}{2:D2}.xml", prefixo, competencia.Mes, competencia.Ano % 100));
		}

		public static bool NoPeriodo(Competencia competencia, Competencia inicial, Competencia final)
		{
			return competencia.CompareTo(inicial) >= 0 && competencia.CompareTo(final) <= 0;
		}
	}

	/// <summary>
	/// Os cálculos da empresa (calculos.xml).
	/// </summary>
	public static class DataServiceCalculo
	{
		internal static List<Calculo> Todos(AbreEmpresaResult empresa)
		{
			return ArquivoXml.Le<Calculo>(Arquivos.Caminho(empresa, "calculos.xml"));
		}

		/// <summary>
		/// Os cálculos do período com o tipo de folha do filtro (e os de rescisão e férias, quando pedidos).
		/// </summary>
		public static Calculo[] Busca(AbreEmpresaResult empresa, CalculoFiltro filtro)
		{
			return Todos(empresa).FindAll(calculo => Arquivos.NoPeriodo(calculo.Competencia, filtro.CompetenciaInicial, filtro.CompetenciaFinal)
				&& (calculo.TipoFolha == filtro.TipoFolha
					|| (filtro.IncluirRescisao && calculo.TipoFolha == TipoFolha.Rescisao)
					|| (filtro.IncluirFerias && calculo.TipoFolha == TipoFolha.Ferias))).ToArray();
		}

		public static Calculo Le(AbreEmpresaResult empresa, int idCalculo)
		{
			return Todos(empresa).Find(calculo => calculo.Id == idCalculo);
		}
	}

	/// <summary>
	/// As informações da folha (infofolha.xml; as rateadas por centro de custo, infofolhacc.xml).
	/// </summary>
	public static class DataServiceInfoFolha
	{
		public static FolhaFuncionarioInfo[] Busca(AbreEmpresaResult empresa, FolhaFuncionarioInfoFiltro filtro)
		{
			return ArquivoXml.Le<FolhaFuncionarioInfo>(Arquivos.Caminho(empresa, "infofolha.xml")).FindAll(filtro.Contem).ToArray();
		}

		public static void Grava(AbreEmpresaResult empresa, FolhaFuncionarioInfoCollection infos)
		{
			Grava(Arquivos.Caminho(empresa, "infofolha.xml"), infos);
		}

		public static void GravaCentroCusto(AbreEmpresaResult empresa, FolhaFuncionarioInfoCollection infos)
		{
			Grava(Arquivos.Caminho(empresa, "infofolhacc.xml"), infos);
		}

		/// <summary>
		/// Cada informação substitui a gravada com o mesmo cálculo, funcionário, centro de custo, tipo de folha e tipo.
		/// </summary>
		private static void Grava(string caminho, FolhaFuncionarioInfoCollection infos)
		{
			List<FolhaFuncionarioInfo> gravadas = ArquivoXml.Le<FolhaFuncionarioInfo>(caminho);
			gravadas.RemoveAll(gravada => infos.Exists(info => info.IdCalculo == gravada.IdCalculo && info.IdFuncionario == gravada.IdFuncionario
				&& info.IdCentroCusto == gravada.IdCentroCusto && info.TipoFolha == gravada.TipoFolha && info.TipoInformacao == gravada.TipoInformacao));
			gravadas.AddRange(infos);
			ArquivoXml.Grava(caminho, gravadas);
		}
	}

	/// <summary>
	/// As provisões (provisao.xml; as rateadas por centro de custo, provisaocc.xml).
	/// </summary>
	public static class DataServiceProvisao
	{
		public static ProvisaoFuncionario[] Busca(AbreEmpresaResult empresa, Calculo calculo)
		{
			return ArquivoXml.Le<ProvisaoFuncionario>(Arquivos.Caminho(empresa, "provisao.xml")).FindAll(provisao => provisao.IdCalculo == calculo.Id).ToArray();
		}

		/// <summary>
		/// Substitui o rateio gravado dos cálculos das provisões.
		/// </summary>
		public static void GravaCentroCusto(AbreEmpresaResult empresa, ref ProvisaoCollection provisoes)
		{
			string caminho = Arquivos.Caminho(empresa, "provisaocc.xml");
			List<ProvisaoFuncionario> novas = new List<ProvisaoFuncionario>(provisoes.GetProvisoes());
			List<ProvisaoFuncionario> gravadas = ArquivoXml.Le<ProvisaoFuncionario>(caminho);
			gravadas.RemoveAll(gravada => novas.Exists(nova => nova.IdCalculo == gravada.IdCalculo));
			gravadas.AddRange(novas);
			ArquivoXml.Grava(caminho, gravadas);
		}
	}

	/// <summary>
	/// As folhas dos cálculos FPAC (fpacMMAA.xml, na mesma forma de fopaMMAA.xml).
	/// </summary>
	public static class DataServiceComposicaoValoresFolha
	{
		public static void Grava(AbreEmpresaResult empresa, Calculo calculo, ref FolhaFuncionarioCollection folhas)
		{
			FolhaFuncionarioDataServiceBase.Cache[Arquivos.Caminho(empresa, "fpac", calculo.Competencia)]
				.Update(new XmlKeyAttributeValues(folhas.TipoFolha, folhas.IdCalculo), folhas, calculo);
		}
	}

	public class FolhaFuncionarioDataServiceBase
	{
		/// <summary>
		/// Entradas FolhaFuncionarioCollection, identificadas por TipoFolha e IdCalculo.
		/// </summary>
		internal static readonly XmlCache<FolhaFuncionarioCollection> Cache = new XmlCache<FolhaFuncionarioCollection>("TipoFolha", "IdCalculo");

		/// <summary>
		/// A empresa e o cálculo das folhas que se gravam.
		/// </summary>
		public class FolhaFuncionarioUserData
		{
			public FolhaFuncionarioUserData(AbreEmpresaResult empresa, Calculo calculo)
			{
				this.Empresa = empresa;
				this.Calculo = calculo;
			}

			public AbreEmpresaResult Empresa { get; private set; }

			public Calculo Calculo { get; private set; }
		}

		/// <summary>
		/// Os arquivos fopaMMAA.xml.
		/// </summary>
		public XmlCache<FolhaFuncionarioCollection> CacheFOPA
		{
			get { return Cache; }
		}

		/// <summary>
		/// Os arquivos foccMMAA.xml: as folhas rateadas por centro de custo.
		/// </summary>
		public XmlCache<FolhaFuncionarioCollection> CacheFOPACentroCusto
		{
			get { return Cache; }
		}
	}

	public class FolhaFuncionarioDataService : FolhaFuncionarioDataServiceBase
	{
		/// <summary>
		/// As folhas dos cálculos do filtro: as FOPA de fopaMMAA.xml, as FPAC da composição de valores.
		/// </summary>
		public FolhaFuncionarioCollection[] Busca(AbreEmpresaResult empresa, FolhaFuncionarioFiltro filtro)
		{
			List<FolhaFuncionarioCollection> colecoes = new List<FolhaFuncionarioCollection>();
			foreach (Calculo calculo in DataServiceCalculo.Todos(empresa).FindAll(filtro.Contem))
			{
				string prefixo = calculo.TipoFolhaGerada == TipoFolhaGerada.FOPA ? "fopa" : "fpac";
				foreach (FolhaFuncionarioCollection colecao in Cache[Arquivos.Caminho(empresa, prefixo, calculo.Competencia)].Le())
				{
					if (colecao.IdCalculo != calculo.Id)
						continue;
					colecao.Competencia = calculo.Competencia;
					foreach (FolhaFuncionario folha in colecao.Folhas)
					{
						folha.IdCalculo = calculo.Id;
						folha.TipoFolha = colecao.TipoFolha;
						folha.Competencia = calculo.Competencia;
					}
					colecoes.Add(colecao);
				}
			}
			return colecoes.ToArray();
		}
	}

	/// <summary>
	/// Os funcionários (funcionarios.xml).
	/// </summary>
	public class FuncionarioDataService
	{
		public Funcionario Le(AbreEmpresaResult empresa, int idFuncionario)
		{
			return ArquivoXml.Le<Funcionario>(Arquivos.Caminho(empresa, "funcionarios.xml")).Find(funcionario => funcionario.Id == idFuncionario);
		}

		public Funcionario[] Busca(AbreEmpresaResult empresa, FuncionarioFiltro filtro)
		{
			return ArquivoXml.Le<Funcionario>(Arquivos.Caminho(empresa, "funcionarios.xml")).FindAll(funcionario =>
				(filtro.IncluirDemitidos || funcionario.DataDemissao == DateTime.MinValue)
				&& (filtro.IncluirFiliaisInativas || !funcionario.FilialInativa)).ToArray();
		}
	}

	/// <summary>
	/// Os eventos (eventos.xml).
	/// </summary>
	public class EventoDataService
	{
		public Evento Le(AbreEmpresaResult empresa, int idEvento)
		{
			return ArquivoXml.Le<Evento>(Arquivos.Caminho(empresa, "eventos.xml")).Find(evento => evento.Id == idEvento);
		}
	}
}
