/*
 * Runs the FPRecalculaAcumuladores program and its RecalculaDataService against XML files written
 * for company 1 before each test, then reads the rewritten files back to check the recalculated
 * values. Prepara lays down the shared data described below, and a test that needs other data
 * overwrites single files after it. Form tests work through named fields, the checkable list
 * dialogs (answered by Marca) and the Recalcula button, and compare the messages they get back.
 * Service tests call RecalculaDataService directly with a WaitForm from Espera.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FPRecalculaAcumuladores;
using NUnit.Framework;
using WK.Radar;
using WK.Radar.Data;
using WK.Radar.Folha;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace Folha.Tests
{
	/// <summary>
	/// Empresa 1: Ana (categoria 1, centros 10 com 60% e 20 com 40%), Beto (categoria 11, sem centro) e Caio (sem informações da folha);
	/// eventos 1 salário (provento, soma INSS e FGTS) e 2 falta (desconto, subtrai INSS e FGTS);
	/// cálculos 1 (01/2026, FOPA), 2 (02/2026, FPAC) e 3 (03/2026, FOPA), cada um com a folha de Ana (3000 e 200) e de Beto (2000).
	/// </summary>
	public class FPRecalculaAcumuladoresTests : TesteComDados
	{
		/// <summary>
		/// The first registered company, passed to the tests that call RecalculaDataService without
		/// the form.
		/// </summary>
		private AbreEmpresaResult empresa;

		[SetUp]
		public void Prepara()
		{
			// Runs before every test and rewrites each fixture file, so a test that overwrites
			// eventos.xml or a folha file leaves no trace for the next test.
			this.empresa = RadarInstalacao.GetEmpresas()[0];
			this.Grava("funcionarios.xml", Funcionario(1, 1, 10, 60, 20, 40), Funcionario(2, 11), Funcionario(3, null));
			this.Grava("eventos.xml", Evento(1, TipoEvento.Provento, "Salario", TipoOperacao.Adicao), Evento(2, TipoEvento.Desconto, "Falta", TipoOperacao.Subtracao));
			this.Grava("regras.xml", new Regra { Nome = "Salario", TipoInformacao = TipoInformacaoFolha.SalarioMinimo }, new Regra { Nome = "Falta", TipoInformacao = TipoInformacaoFolha.Afastamento });
			this.Grava("calculos.xml", Calculo(1, 1, TipoFolhaGerada.FOPA), Calculo(2, 2, TipoFolhaGerada.FPAC), Calculo(3, 3, TipoFolhaGerada.FOPA));
			this.Grava("fopa0126.xml", Colecao(1, Folha(1, 3000, 200), Folha(2, 2000)));
			this.Grava("fpac0226.xml", Colecao(2, Folha(1, 3000, 200), Folha(2, 2000)));
			this.Grava("fopa0326.xml", Colecao(3, Folha(1, 3000, 200), Folha(2, 2000)));
			this.Grava("provisao.xml", new ProvisaoFuncionario { IdCalculo = 1, IdFuncionario = 1, ValorFerias = 250, ValorDecimoTerceiro = 100 },
				new ProvisaoFuncionario { IdCalculo = 1, IdFuncionario = 2, ValorFerias = 80 });
			// Holds only a TotalProventos of 3000 for Ana in calculation 1; RecalculaFolhaInfo's
			// expected result has a full totals entry in its place, so this entry is replaced
			// rather than kept.
			this.Grava("infofolha.xml", Info(1, TipoInformacaoFolha.Totalizadores, TipoValorInformacaoFolha.TotalProventos, 3000));
		}

		private void Grava<T>(string arquivo, params T[] itens)
		{
			// Writes the whole list as the file in company 1's folder, replacing whatever Prepara
			// or an earlier call wrote there.
			ArquivoXml.Grava(this.Pasta(1) + arquivo, itens.ToList());
		}

		private List<T> Le<T>(string arquivo)
		{
			return ArquivoXml.Le<T>(this.Pasta(1) + arquivo);
		}

		private static Funcionario Funcionario(int id, int? categoria, params int[] centros)
		{
			Funcionario funcionario = new Funcionario { Id = id, Codigo = 100 + id, Nome = "F" + id };
			// A null category leaves InformacaoAdicionalFolha unset, and that is how Caio has no
			// payroll information.
			if (categoria != null)
				funcionario.InformacaoAdicionalFolha = new FuncionarioFolhaInformacaoAdicional { CodigoCategoria = categoria.Value };
			// centros is read in pairs of centre id and percentage: (10, 60, 20, 40) gives centre
			// 10 at 60% and centre 20 at 40%.
			for (int i = 0; i < centros.Length; i += 2)
				funcionario.CentrosCusto.Add(new CentroCustoFuncionario { IdCentroCusto = centros[i], Percentual = centros[i + 1] });
			return funcionario;
		}

		private static Evento Evento(int id, TipoEvento tipo, string regra, TipoOperacao operacao)
		{
			Evento evento = new Evento { Id = id, IdTabelaEventos = 1, Codigo = id, Tipo = tipo, Regra = regra };
			// Both accumulators share the operation, so a Subtracao event lowers INSS and FGTS
			// alike.
			evento.Acumuladores.Add(new Acumulador { Tipo = TipoAcumulador.INSS, Operacao = operacao });
			evento.Acumuladores.Add(new Acumulador { Tipo = TipoAcumulador.FGTS, Operacao = operacao });
			return evento;
		}

		private static Calculo Calculo(int id, int mes, TipoFolhaGerada gerada)
		{
			return new Calculo { Id = id, Competencia = new Competencia(mes, 2026), TipoFolha = TipoFolha.Mensal, TipoFolhaGerada = gerada };
		}

		/// <summary>
		/// Um evento por valor (1, 2, ...), e os totalizadores INSS (999, base 5, calculado 7, referência 8), FGTS (999) e INSS autônomo (55).
		/// </summary>
		private static FolhaFuncionario Folha(int funcionario, params decimal[] valores)
		{
			FolhaFuncionario folha = new FolhaFuncionario { IdFuncionario = funcionario };
			// Event ids follow the position of the value: Folha(1, 3000, 200) gives event 1 worth
			// 3000 and event 2 worth 200, both in table 1.
			for (int i = 0; i < valores.Length; i++)
				folha.EventosCalculados.Add(new EventoCalculado { IdEvento = i + 1, IdTabelaEventos = 1, ValorCalculado = valores[i] });
			// The totals 999 and 55 match no sum of the events, so a recalculated totalizer can be
			// told apart from one that was left untouched.
			folha.Totalizadores.Add(new Totalizador(TipoAcumulador.INSS) { ValorAcumulado = 999, ValorBase = 5, ValorCalculado = 7, Referencia = 8 });
			folha.Totalizadores.Add(new Totalizador(TipoAcumulador.FGTS) { ValorAcumulado = 999 });
			folha.Totalizadores.Add(new Totalizador(TipoAcumulador.INSSAutonomo) { ValorAcumulado = 55 });
			return folha;
		}

		private static FolhaFuncionarioCollection Colecao(int calculo, params FolhaFuncionario[] folhas)
		{
			FolhaFuncionarioCollection colecao = new FolhaFuncionarioCollection(folhas);
			colecao.IdCalculo = calculo;
			return colecao;
		}

		private static FolhaFuncionarioInfo Info(int funcionario, TipoInformacaoFolha tipo, TipoValorInformacaoFolha valor, decimal quanto)
		{
			FolhaFuncionarioInfo info = new FolhaFuncionarioInfo { IdCalculo = 1, Competencia = new Competencia(1, 2026), IdFuncionario = funcionario, TipoInformacao = tipo };
			info.AdicionaValorInformacao(new ValorFolhaFuncionario(valor, quanto));
			return info;
		}

		/// <summary>
		/// ValorAcumulado, ValorBase, ValorCalculado e Referencia do totalizador do funcionário na folha gravada.
		/// </summary>
		private decimal[] Totalizador(string arquivo, int funcionario, TipoAcumulador tipo)
		{
			// Single fails the test when the file holds anything other than exactly one
			// collection, one folha for the employee and one totalizer of the type.
			Totalizador t = this.Le<FolhaFuncionarioCollection>(arquivo).Single().Folhas.Single(f => f.IdFuncionario == funcionario).Totalizadores.Single(x => x.TipoAcumulador == tipo);
			return new[] { t.ValorAcumulado, t.ValorBase, t.ValorCalculado, t.Referencia };
		}

		private static Action<Form> Marca(params string[] itens)
		{
			return dialogo =>
			{
				// The dialog lists the displayed descriptions, so each item is found by that text
				// before the accept button closes the dialog.
				CheckedListBox lista = dialogo.Controls.OfType<CheckedListBox>().Single();
				foreach (string item in itens)
					lista.SetItemChecked(lista.Items.IndexOf(item), true);
				((Button)dialogo.AcceptButton).PerformClick();
			};
		}

		private static void Periodo(Form form, string inicial, string final)
		{
			Campo<CompetenciaTextBox>(form, "competenciaInicialTextBox").Text = inicial;
			Campo<CompetenciaTextBox>(form, "competenciaFinalTextBox").Text = final;
		}

		private static List<string> Recalcula(Form form, params object[] respostas)
		{
			// Tests pass a DialogResult here where a question is expected, and they compare the
			// returned list with the messages they expect.
			return Responde(Campo<Button>(form, "RecalculaButton").PerformClick, respostas);
		}

		private static WaitForm Espera()
		{
			return new WaitForm(new Form());
		}

		[Test]
		public void IniciaComOsTiposDeAcumuladorAsCompetenciasEAsEmpresas()
		{
			Executa(FPRecalculaAcumuladores.EntryPoint.Main, form =>
			{
				Assert.AreEqual("Recalcula Acumuladores", form.Text);
				// The folha info mode is neither shown nor selectable at startup.
				Assert.IsFalse(Campo<RadioButton>(form, "folhaInfoRadioButton").Visible || Campo<RadioButton>(form, "folhaInfoRadioButton").Enabled);
				BaseCheckableTextBox acumuladores = Campo<BaseCheckableTextBox>(form, "acumuladoresCheckable");
				Assert.AreEqual("(Nenhum)", acumuladores.Text);
				string[] itens = null;
				Responde(acumuladores.AbreLista, (Action<Form>)(dialogo =>
				{
					itens = dialogo.Controls.OfType<CheckedListBox>().Single().Items.Cast<string>().ToArray();
					Marca("INSS", "FGTS")(dialogo);
				}));
				// Nine accumulator types are offered, and the closing-date entry is not among
				// them.
				Assert.AreEqual(9, itens.Length);
				CollectionAssert.DoesNotContain(itens, "Data do último fechamento");
				Assert.AreEqual("INSS, FGTS", acumuladores.Text);
				Assert.AreEqual(Competencia.MinValue, Campo<CompetenciaTextBox>(form, "competenciaInicialTextBox").Competencia);
				// Six digits are accepted for the start and shown as 01/2026, and the end is typed
				// with a one-digit month.
				Periodo(form, "012026", "2/2026");
				Assert.AreEqual("01/2026", Campo<CompetenciaTextBox>(form, "competenciaInicialTextBox").Text);
				EmpresasFiliaisTreeView empresas = Campo<EmpresasFiliaisTreeView>(form, "empresasFiliaisTreeView");
				CollectionAssert.AreEqual(new[] { "1 - Um", "2 - Dois" }, empresas.Nodes.Cast<TreeNode>().Select(no => no.Text));
				empresas.Nodes[1].Checked = true;
				Assert.AreEqual(2, empresas.GetEmpresasMarcadas().Single().Empresa);
			});
		}

		[Test]
		public void RecalculaOsAcumuladoresMarcadosNasFolhasDoPeriodo()
		{
			Executa(FPRecalculaAcumuladores.EntryPoint.Main, form =>
			{
				Responde(Campo<BaseCheckableTextBox>(form, "acumuladoresCheckable").AbreLista, Marca("INSS", "FGTS"));
				// January to February covers calculation 1 (FOPA) and calculation 2 (FPAC), and
				// leaves calculation 3 in March out.
				Periodo(form, "012026", "022026");
				CollectionAssert.AreEqual(new[] { "Processamento efetuado com sucesso." }, Recalcula(form));
				Assert.IsFalse(Application.OpenForms.Cast().Any(f => f is WaitForm));
			});
			foreach (string arquivo in new[] { "fopa0126.xml", "fpac0226.xml" })
			{
				// Ana's INSS becomes 3000 from the salary minus 200 from the absence, which is
				// 2800; the base, calculated and reference values stay at 5, 7 and 8.
				Assert.AreEqual(new decimal[] { 2800, 5, 7, 8 }, this.Totalizador(arquivo, 1, TipoAcumulador.INSS), arquivo);
				Assert.AreEqual(new decimal[] { 2800, 0, 0, 0 }, this.Totalizador(arquivo, 1, TipoAcumulador.FGTS), arquivo);
				Assert.AreEqual(55, this.Totalizador(arquivo, 1, TipoAcumulador.INSSAutonomo)[0], "tipo não marcado");
				// Beto, in category 11, ends with every INSS field at zero instead of his 2000
				// salary.
				Assert.AreEqual(new decimal[] { 0, 0, 0, 0 }, this.Totalizador(arquivo, 2, TipoAcumulador.INSS), "categoria 11");
			}
			Assert.AreEqual(999, this.Totalizador("fopa0326.xml", 1, TipoAcumulador.INSS)[0], "fora do período");
			// The FPAC calculation's folha stays in fpac0226.xml, and no fopa0226.xml is created
			// for it.
			Assert.IsFalse(File.Exists(this.Pasta(1) + "fopa0226.xml"), "FPAC não vai para o FOPA");
		}

		[Test]
		public void SubtracaoParaEmZeroEDiferencasDo13SomamOValorCalculado()
		{
			// The first accumulator of this event is switched from INSS to the 13th-salary INSS
			// differences type, and the second stays FGTS.
			Evento diferenca = Evento(3, TipoEvento.Provento, "WK.Radar.Folha.Regras.RegraINSS13SalarioDiferencas, WK.Radar.Folha.Regras", TipoOperacao.Adicao);
			diferenca.Acumuladores[0].Tipo = TipoAcumulador.I13SalarioINSSDiferencas;
			this.Grava("eventos.xml", Evento(1, TipoEvento.Provento, "Salario", TipoOperacao.Adicao), Evento(2, TipoEvento.Desconto, "Falta", TipoOperacao.Subtracao), diferenca);
			// Ana gets a salary of 100 and an absence of 300; Beto gets events 1 and 2 at zero and
			// the differences event 3 at 40.
			this.Grava("fopa0126.xml", Colecao(1, Folha(1, 100, 300), Folha(2, 0, 0, 40)));
			new RecalculaDataService().RecalculaAcumuladores(this.empresa, new Competencia(1, 2026), new Competencia(1, 2026),
				new[] { TipoAcumulador.INSS, TipoAcumulador.I13SalarioINSSDiferencas }, Espera());
			// 100 minus 300 would be -200, but the INSS total stops at 0.
			Assert.AreEqual(0, this.Totalizador("fopa0126.xml", 1, TipoAcumulador.INSS)[0]);
			// Beto's folha had no totalizer of this type before, and now it has one holding 40 as
			// both the accumulated and the calculated value.
			Assert.AreEqual(new decimal[] { 40, 0, 40, 0 }, this.Totalizador("fopa0126.xml", 2, TipoAcumulador.I13SalarioINSSDiferencas));
		}

		[Test]
		public void ValidacaoAvisaOCampoQueFaltaENaoGrava()
		{
			string antes = File.ReadAllText(this.Pasta(1) + "fopa0126.xml");
			Executa(FPRecalculaAcumuladores.EntryPoint.Main, form =>
			{
				// Each click reports only the first missing field, in this order: accumulator
				// types, start competence, end competence, then information types.
				CollectionAssert.AreEqual(new[] { "Campo tipo acumulador deve ser informado." }, Recalcula(form));
				Responde(Campo<BaseCheckableTextBox>(form, "acumuladoresCheckable").AbreLista, Marca("INSS"));
				CollectionAssert.AreEqual(new[] { "Campo competência inicial deve ser informada." }, Recalcula(form));
				Periodo(form, "012026", "00/0000");
				CollectionAssert.AreEqual(new[] { "Campo competência final deve ser informada." }, Recalcula(form));
				// A month of 13 is refused in the same way as an empty end competence.
				Periodo(form, "012026", "132026");
				CollectionAssert.AreEqual(new[] { "Campo competência final deve ser informada." }, Recalcula(form));
				// Cost-centre mode also asks for information types, and none is marked yet.
				Campo<RadioButton>(form, "centroCustoRadioButton").Checked = true;
				CollectionAssert.AreEqual(new[] { "Campo tipo informação deve ser informado." }, Recalcula(form));
			});
			Assert.AreEqual(antes, File.ReadAllText(this.Pasta(1) + "fopa0126.xml"));
		}

		[Test]
		public void RateiaFolhaInformacoesEProvisaoPelosCentrosDeCusto()
		{
			Executa(FPRecalculaAcumuladores.EntryPoint.Main, form =>
			{
				Campo<RadioButton>(form, "centroCustoRadioButton").Checked = true;
				Responde(Campo<BaseCheckableTextBox>(form, "tipoInformacaoCheckBox").AbreLista, Marca("Folha", "Provisão"));
				Periodo(form, "012026", "012026");
				// The first message is a question about company 1 not being defined; answering Yes
				// lets processing go on to success.
				List<string> mensagens = Recalcula(form, DialogResult.Yes);
				StringAssert.StartsWith("A empresa '1' não está definida", mensagens[0]);
				Assert.AreEqual("Processamento efetuado com sucesso.", mensagens[1]);
			});
			FolhaFuncionario[] folhas = this.Le<FolhaFuncionarioCollection>("focc0126.xml").Single().GetFolhas();
			// Only Ana is apportioned, once for each of her cost centres, 10 and then 20.
			CollectionAssert.AreEqual(new[] { 10, 20 }, folhas.Select(f => f.IdCentroCusto), "Beto não tem centro de custo");
			// Ana's 3000 and 200 are split 60/40: 1800 and 120 go to centre 10, and 1200 and 80 go
			// to centre 20.
			CollectionAssert.AreEqual(new decimal[] { 1800, 120, 1200, 80 }, folhas.SelectMany(f => f.EventosCalculados).Select(e => e.ValorCalculado));
			// The stored TotalProventos of 3000 is split the same way into 1800 and 1200.
			CollectionAssert.AreEqual(new decimal[] { 1800, 1200 }, this.Le<FolhaFuncionarioInfo>("infofolhacc.xml").Select(i => i.Valores.Single().Valor));
			List<ProvisaoFuncionario> provisoes = this.Le<ProvisaoFuncionario>("provisaocc.xml");
			// Ana's provision of 250 for holidays and 100 for the thirteenth salary gives 150 and
			// 60 at 60%, and 100 and 40 at 40%; Beto's 80 has no centre to go to.
			CollectionAssert.AreEqual(new decimal[] { 150, 60, 100, 40 }, provisoes.SelectMany(p => new[] { p.ValorFerias, p.ValorDecimoTerceiro }));
			Assert.IsTrue(provisoes.All(p => p.IdFuncionario == 1));
		}

		[Test]
		public void SemRateioDefinidoNaoPulaAEmpresaESemPerguntaQuandoDefinido()
		{
			Executa(FPRecalculaAcumuladores.EntryPoint.Main, form =>
			{
				Campo<RadioButton>(form, "centroCustoRadioButton").Checked = true;
				Responde(Campo<BaseCheckableTextBox>(form, "tipoInformacaoCheckBox").AbreLista, Marca("Folha"));
				Periodo(form, "012026", "012026");
				// Answering No stops the run with this second message, and no cost-centre folha is
				// written.
				Assert.AreEqual("O processamento não foi efetuado.", Recalcula(form, DialogResult.No)[1]);
				Assert.IsFalse(File.Exists(this.Pasta(1) + "focc0126.xml"));
				// With apportionment enabled in the folha properties, no question is asked and
				// only the success message comes back.
				this.Grava("propriedadesfolha.xml", new PropriedadesFolha { EfetuarRateioCentroCusto = true });
				CollectionAssert.AreEqual(new[] { "Processamento efetuado com sucesso." }, Recalcula(form));
				Assert.IsTrue(File.Exists(this.Pasta(1) + "focc0126.xml"));
			});
		}

		[Test]
		public void RecalculaInformacoesFolhaSomandoPorTipoEColetandoOcorrencias()
		{
			// o evento 4 da tabela 7 não se confunde com o evento 2 da tabela 1 (7 ^ 4 == 1 ^ 2)
			FolhaFuncionario ana = Folha(1, 3000, 200, 0);
			// Adds a fourth event from table 7, worth 40, beside Ana's events 1 to 3 (3000, 200
			// and 0).
			ana.EventosCalculados.Add(new EventoCalculado { IdEvento = 4, IdTabelaEventos = 7, ValorCalculado = 40 });
			Evento tabela7 = Evento(4, TipoEvento.Vantagem, "Salario", TipoOperacao.Adicao);
			tabela7.IdTabelaEventos = 7;
			this.Grava("fopa0126.xml", Colecao(1, ana, Folha(3, 500)));
			this.Grava("fopa0326.xml", Colecao(3, Folha(1, 10)));
			this.Grava("eventos.xml", Evento(1, TipoEvento.Provento, "Salario", TipoOperacao.Adicao), Evento(2, TipoEvento.Desconto, "Falta", TipoOperacao.Subtracao),
				Evento(3, TipoEvento.Vantagem, "Salario", TipoOperacao.Adicao), tabela7);
			Assert.IsTrue(new RecalculaDataService().RecalculaFolhaInfo(this.empresa, new Competencia(1, 2026), new Competencia(2, 2026), TipoFolha.Mensal, Espera()));

			List<FolhaFuncionarioInfo> infos = this.Le<FolhaFuncionarioInfo>("infofolha.xml");
			// Ana's SalarioMinimo sums her Salario-rule events, 3000 + 0 + 40 = 3040, and her
			// vantagens total is 0 + 40. No value from fpac0226.xml or from March appears, and
			// Caio's 500 yields only an all-zero totals entry.
			CollectionAssert.AreEquivalent(new[] { "1 SalarioMinimo Valor=3040", "1 Afastamento Valor=200",
				"1 Totalizadores TotalProventos=3000 TotalDescontos=200 TotalVantagens=40 TotalOutros=0",
				"3 Totalizadores TotalProventos=0 TotalDescontos=0 TotalVantagens=0 TotalOutros=0" },
				infos.Select(i => i.IdFuncionario + " " + i.TipoInformacao + string.Concat(i.Valores.Select(v => " " + v.Tipo + "=" + v.Valor.ToString("0")))));
		}

		[Test]
		public void ConsisteRaisGravaAsDiferencasNaPastaDoCaminho()
		{
			// The differences report is written in the folder of the given RAIS path, so that
			// folder has to exist first.
			Directory.CreateDirectory(this.Dados + "/rais");
			RecalculaDataService servico = new RecalculaDataService();
			WaitForm espera = Espera();
			try
			{
				servico.ConsisteValoresRais(new Rais { Ano = 2026 }, new[] { this.empresa }, this.Dados + "/rais/rais.txt", espera);
			}
			catch (Win32Exception)
			{
				// Process.Start abre 'pasta\raisdif.txt': fora do Windows a barra invertida não separa pastas.
			}
			string[] relatorio = File.ReadAllLines(this.Dados + "/rais/raisdif.txt");
			Assert.AreEqual("Empresa 1 - Um", relatorio[1]);
			Assert.AreEqual(8, relatorio.Length);
			StringAssert.Contains("01/2026 funcionário 1: remuneração 3,000.00, base INSS 999.00", relatorio[2]);
			// The wait form's description names the company being checked.
			StringAssert.Contains("empresa 1 - Um", espera.Description);
		}
	}
}
