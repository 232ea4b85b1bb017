// Stand-in do framework WK do fabricante (que não pode ser obtido): as regras de negócio da
// folha usadas pelo Recalcula Acumuladores. A consistência da RAIS é um substituto simples do
// motor de RAIS do fabricante. Ver README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WK.Radar.Data;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;

namespace WK.Radar.Folha.Biz
{
	/// <summary>
	/// A parte de um valor que cabe a um centro de custo.
	/// </summary>
	internal static class Rateio
	{
		public static decimal Parte(decimal valor, CentroCustoFuncionario centro)
		{
			return Math.Round(valor * centro.Percentual / 100, 2);
		}
	}

	public class FolhaFuncionarioBiz
	{
		public FolhaFuncionarioBiz(AbreEmpresaResult empresa)
		{
			this.Empresa = empresa;
		}

		public AbreEmpresaResult Empresa { get; private set; }

		/// <summary>
		/// Uma folha por centro de custo do funcionário, com o seu percentual dos eventos e das informações;
		/// null quando o funcionário não tem centro de custo.
		/// </summary>
		public FolhaFuncionarioCollection FazRateioCentroCusto(Calculo calculo, Funcionario funcionario, FolhaFuncionario folha)
		{
			if (funcionario.CentrosCusto.Count == 0)
				return null;
			List<FolhaFuncionario> folhas = new List<FolhaFuncionario>();
			foreach (CentroCustoFuncionario centro in funcionario.CentrosCusto)
			{
				FolhaFuncionario parte = new FolhaFuncionario();
				parte.IdFuncionario = folha.IdFuncionario;
				parte.IdCentroCusto = centro.IdCentroCusto;
				parte.IdCalculo = calculo.Id;
				parte.TipoFolha = folha.TipoFolha;
				parte.Competencia = calculo.Competencia;
				foreach (EventoCalculado evento in folha.EventosCalculados)
				{
					EventoCalculado rateado = new EventoCalculado();
					rateado.IdEvento = evento.IdEvento;
					rateado.IdTabelaEventos = evento.IdTabelaEventos;
					rateado.Referencia = evento.Referencia;
					rateado.ValorCalculado = Rateio.Parte(evento.ValorCalculado, centro);
					parte.EventosCalculados.Add(rateado);
				}
				FolhaFuncionarioInfoCollection infos = new FolhaFuncionarioInfoCollection();
				foreach (FolhaFuncionarioInfo info in folha.Informacoes)
				{
					FolhaFuncionarioInfo rateada = new FolhaFuncionarioInfo();
					rateada.IdCalculo = info.IdCalculo;
					rateada.Competencia = info.Competencia;
					rateada.IdFuncionario = info.IdFuncionario;
					rateada.IdCentroCusto = centro.IdCentroCusto;
					rateada.TipoInformacao = info.TipoInformacao;
					rateada.TipoFolha = info.TipoFolha;
					foreach (ValorFolhaFuncionario valor in info.Valores)
						rateada.AdicionaValorInformacao(new ValorFolhaFuncionario(valor.Tipo, Rateio.Parte(valor.Valor, centro)));
					infos.Add(rateada);
				}
				parte.AdicionaFolhaFuncionarioInfo(infos);
				folhas.Add(parte);
			}
			return new FolhaFuncionarioCollection(folhas.ToArray());
		}
	}

	public class ProvisaoBiz
	{
		public ProvisaoBiz(AbreEmpresaResult empresa)
		{
			this.Empresa = empresa;
		}

		public AbreEmpresaResult Empresa { get; private set; }

		/// <summary>
		/// Uma provisão por centro de custo do funcionário, com o seu percentual; null quando ele não tem centro de custo.
		/// </summary>
		public ProvisaoCollection FazRateioCentroCusto(Calculo calculo, Funcionario funcionario, ProvisaoFuncionario provisao)
		{
			if (funcionario.CentrosCusto.Count == 0)
				return null;
			List<ProvisaoFuncionario> provisoes = new List<ProvisaoFuncionario>();
			foreach (CentroCustoFuncionario centro in funcionario.CentrosCusto)
			{
				ProvisaoFuncionario parte = new ProvisaoFuncionario();
				parte.IdCalculo = calculo.Id;
				parte.IdFuncionario = provisao.IdFuncionario;
				parte.IdCentroCusto = centro.IdCentroCusto;
				parte.ValorFerias = Rateio.Parte(provisao.ValorFerias, centro);
				parte.ValorDecimoTerceiro = Rateio.Parte(provisao.ValorDecimoTerceiro, centro);
				provisoes.Add(parte);
			}
			return new ProvisaoCollection(provisoes.ToArray());
		}
	}

	public class FilialFolhaBiz
	{
		private AbreEmpresaResult empresa;

		public FilialFolhaBiz(AbreEmpresaResult empresa)
		{
			this.empresa = empresa;
		}

		/// <summary>
		/// As propriedades da folha da empresa (propriedadesfolha.xml); sem o arquivo, as padrão.
		/// </summary>
		public PropriedadesFolha LePropriedadesFolha()
		{
			List<PropriedadesFolha> propriedades = ArquivoXml.Le<PropriedadesFolha>(RadarInstalacao.GetDiretorioDados(Modulo.Folha, this.empresa.Empresa) + "propriedadesfolha.xml");
			return propriedades.Count > 0 ? propriedades[0] : new PropriedadesFolha();
		}
	}

	public class EventoBiz
	{
		private AbreEmpresaResult empresa;

		public EventoBiz(AbreEmpresaResult empresa)
		{
			this.empresa = empresa;
		}

		public Evento Le(int idEvento)
		{
			return new EventoDataService().Le(this.empresa, idEvento);
		}
	}

	public class RegraBiz
	{
		private AbreEmpresaResult empresa;

		public RegraBiz(AbreEmpresaResult empresa)
		{
			this.empresa = empresa;
		}

		/// <summary>
		/// A regra de cálculo com o nome (regras.xml); null quando não está definida.
		/// </summary>
		public Regra Le(string nome)
		{
			return ArquivoXml.Le<Regra>(RadarInstalacao.GetDiretorioDados(Modulo.Folha, this.empresa.Empresa) + "regras.xml").Find(regra => regra.Nome == nome);
		}
	}

	/// <summary>
	/// Substituto simples do motor de RAIS do fabricante: confere, nas folhas do ano, a remuneração
	/// (eventos de provento) com a base do INSS (totalizador INSS) e relata as diferenças.
	/// </summary>
	public class RaisBiz
	{
		private AbreEmpresaResult empresaAtual;

		public RaisBiz(AbreEmpresaResult empresaAtual)
		{
			this.empresaAtual = empresaAtual;
		}

		/// <summary>
		/// Grava o relatório raisdif.txt na pasta de caminho. Sem empresas, consiste a empresa aberta;
		/// funcionarios null é todos.
		/// </summary>
		public void ConsisteValoresRais(Rais rais, AbreEmpresaResult[] empresas, Funcionario[] funcionarios, RemoteEventHandler progresso, string caminho)
		{
			if (empresas == null || empresas.Length == 0)
				empresas = new AbreEmpresaResult[] { this.empresaAtual };
			StringBuilder relatorio = new StringBuilder();
			relatorio.AppendLine("Diferenças nos valores da RAIS " + rais.Ano + ": remuneração (proventos) x base do INSS");
			FolhaFuncionarioFiltro filtro = new FolhaFuncionarioFiltro();
			filtro.CompetenciaInicial = new Competencia(1, rais.Ano);
			filtro.CompetenciaFinal = new Competencia(12, rais.Ano);
			foreach (AbreEmpresaResult empresa in empresas)
			{
				progresso(this, "Consistindo valores da RAIS: empresa " + empresa + "..");
				relatorio.AppendLine("Empresa " + empresa);
				EventoDataService eventos = new EventoDataService();
				int diferencas = 0;
				foreach (FolhaFuncionarioCollection colecao in new FolhaFuncionarioDataService().Busca(empresa, filtro))
				{
					foreach (FolhaFuncionario folha in colecao.Folhas)
					{
						if (funcionarios != null && !Array.Exists(funcionarios, f => f.Id == folha.IdFuncionario))
							continue;
						decimal remuneracao = 0;
						foreach (EventoCalculado evento in folha.EventosCalculados)
						{
							Evento definicao = eventos.Le(empresa, evento.IdEvento);
							if (definicao != null && definicao.Tipo == TipoEvento.Provento)
								remuneracao += evento.ValorCalculado;
						}
						Totalizador inss = folha.Totalizadores.Find(t => t.TipoAcumulador == TipoAcumulador.INSS);
						decimal baseInss = inss != null ? inss.ValorAcumulado : 0;
						if (remuneracao == baseInss)
							continue;
						relatorio.AppendLine(string.Format("  {0} funcionário {1}: remuneração {2:N2}, base INSS {3:N2}", colecao.Competencia, folha.IdFuncionario, remuneracao, baseInss));
						diferencas++;
					}
				}
				if (diferencas == 0)
					relatorio.AppendLine("  Nenhuma diferença.");
			}
			File.WriteAllText(Path.Combine(Directory.GetParent(caminho).FullName, "raisdif.txt"), relatorio.ToString());
		}
	}
}
