/*
 * These tests drive the responsible-person registration form through its `Main` entry point and
 * inspect its private controls by field name. Test data is written as `responsaveis.xml` in each
 * company's folder before the form starts, and read back from company 1's folder after it closes.
 * `Executa` runs the test steps inside the form's message loop. `Responde` answers the message
 * boxes and dialogs a click opens and returns their texts, so an empty list means no warning
 * appeared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using WK.Radar.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace Folha.Tests
{
	/// <summary>
	/// Inherits a fresh temporary data root per test, holding companies 1 and 2 with company 1
	/// open, and runs on an STA thread as Windows Forms needs.
	/// </summary>
	public class FPRespTests : TesteComDados
	{
		/// <summary>
		/// Writes exactly the given records as the whole list, replacing any earlier file in that
		/// company's folder; call it before `Executa` so the form loads them at start-up.
		/// </summary>
		private void Grava(int empresa, params ResponsavelNovo[] responsaveis)
		{
			ArquivoXml.Grava(this.Pasta(empresa) + "responsaveis.xml", responsaveis.ToList());
		}

		/// <summary>
		/// Gives each record a nonempty inscription and leaves every other field at its default;
		/// `id` and `codigo` are separate so a test can leave gaps in the codes.
		/// </summary>
		private static ResponsavelNovo Responsavel(int id, ushort codigo, string nome)
		{
			ResponsavelNovo responsavel = new ResponsavelNovo();
			responsavel.Id = id;
			responsavel.Codigo = codigo;
			responsavel.Nome = nome;
			responsavel.NumeroInscricao = "123";
			return responsavel;
		}

		/// <summary>
		/// Reads only company 1's file, because that is the company the form opens through
		/// `RADAR_EMPRESA`.
		/// </summary>
		private List<ResponsavelNovo> Gravados()
		{
			return ArquivoXml.Le<ResponsavelNovo>(this.Pasta(1) + "responsaveis.xml");
		}

		/// <summary>
		/// Takes the second cell of each grid row, which is the name column given the column order
		/// checked in the list-configuration test.
		/// </summary>
		private static string[] Nomes(Form form)
		{
			return Campo<WKGrid>(form, "wkGrid").Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray();
		}

		/// <summary>
		/// Sets `Text` directly, so the form's text-change handlers run but no key or focus events
		/// do.
		/// </summary>
		private static void Digita(Form form, string campo, string texto)
		{
			Campo<Control>(form, campo).Text = texto;
		}

		/// <summary>
		/// Clicks OK while `Responde` answers each dialog in turn; the returned list holds the
		/// texts of any message boxes shown.
		/// </summary>
		private static List<string> Ok(Form form, params object[] respostas)
		{
			return Responde(Campo<Button>(form, "okButton").PerformClick, respostas);
		}

		/// <summary>
		/// Menu items are private fields too, so they are reached by name and clicked without
		/// opening the menu.
		/// </summary>
		private static void Menu(Form form, string item)
		{
			Campo<MenuItem>(form, item).PerformClick();
		}

		[Test]
		public void IniciaEmInclusaoListandoOsResponsaveisDaEmpresaComOProximoCodigoLivre()
		{
			// Company 1 uses codes 1 and 3, so the lowest free code is 2; company 2's record
			// checks that only the open company is listed.
			this.Grava(1, Responsavel(1, 1, "Ana"), Responsavel(2, 3, "Beto"));
			this.Grava(2, Responsavel(1, 2, "Outra empresa"));
			Executa(FPResp.EntryPoint.Main, form =>
			{
				Assert.AreEqual("Cadastro de Responsáveis", form.Text);
				CollectionAssert.AreEqual(new[] { "Ana", "Beto" }, Nomes(form));
				Assert.AreEqual("Inclusão", Campo<Label>(form, "acaoLabel").Text);
				Assert.AreEqual("2", Campo<Control>(form, "codigoTextBox").Text);
			});
		}

		[Test]
		public void IncluiGravaCadaCampoEVoltaAInclusaoComOProximoCodigo()
		{
			// Adds a municipality to the data root so that typing its id fills the city
			// description label.
			ArquivoXml.Grava(this.Dados + "/municipios.xml", new List<Municipio> { new Municipio { Id = 4205407, Nome = "Florianópolis", UF = "SC" } });
			Executa(FPResp.EntryPoint.Main, form =>
			{
				Digita(form, "nomeTextBox", "Maria");
				// Index 3 is CPF in the item order asserted in the mask test below.
				Campo<TipoInscricaoComboBox>(form, "tipoInscricaoComboBox").SelectedIndex = 3;
				Digita(form, "inscricaoMascaraTextBox", "52998224725");
				Digita(form, "enderecoTextBox", "Rua A");
				Digita(form, "numeroTextBox", "10");
				Digita(form, "complementoTextBox", "Sala 2");
				Digita(form, "bairroTextBox", "Centro");
				Digita(form, "cidadeTextBox", "4205407");
				Digita(form, "cepTextBox", "88010000");
				Digita(form, "foneDDDTextBox", "48");
				Digita(form, "foneFoneTextBox", "32220000");
				Digita(form, "ramalTextBox", "7");
				Digita(form, "faxDDDTextBox", "48");
				Digita(form, "faxFoneTextBox", "32221111");
				Digita(form, "contatoTextBox", "João");
				Digita(form, "emailTextBox", "joao@exemplo.com");
				Digita(form, "inscricaoContatoTextBox", "11144477735");
				Digita(form, "dataNascimentoTextBox", "01/02/1980");
				Assert.AreEqual("Florianópolis - SC", Campo<Label>(form, "descMunicipioLabel").Text);
				// The mask turns the 11 typed digits into the CPF layout shown.
				Assert.AreEqual("529.982.247/25", Campo<Control>(form, "inscricaoMascaraTextBox").Text);

				CollectionAssert.IsEmpty(Ok(form));
				CollectionAssert.AreEqual(new[] { "Maria" }, Nomes(form));
				Assert.AreEqual(string.Empty, Campo<Control>(form, "nomeTextBox").Text);
				// After the first record takes code 1, the form clears itself and proposes code 2.
				Assert.AreEqual("2", Campo<Control>(form, "codigoTextBox").Text);
				Assert.AreEqual("Inclusão", Campo<Label>(form, "acaoLabel").Text);
			});

			ResponsavelNovo gravado = this.Gravados().Single();
			// In an empty file the first record gets id 1 and code 1, and the `dd/MM/yyyy` text is
			// stored as a date.
			Assert.AreEqual(new object[] { 1, (ushort)1, "Maria", TipoInscricao.CPF, "52998224725", "João", "joao@exemplo.com", "11144477735", new DateTime(1980, 2, 1) },
				new object[] { gravado.Id, gravado.Codigo, gravado.Nome, gravado.TipoInscricao, gravado.NumeroInscricao, gravado.NomeContato, gravado.EmailContato, gravado.InscricaoContato, gravado.NascimentoContato });
			Assert.AreEqual(new object[] { "Rua A", "10", "Sala 2", "Centro", 4205407, "88010000", "48", "32220000", "7", "48", "32221111" },
				new object[] { gravado.Endereco.Logradouro, gravado.Endereco.Numero, gravado.Endereco.Complemento, gravado.Endereco.Bairro, gravado.Endereco.IdCidade, gravado.Endereco.CEP,
					gravado.Telefone.DDD, gravado.Telefone.Numero, gravado.Telefone.Ramal, gravado.Fax.DDD, gravado.Fax.Numero });

			// A second run reloads from disk, so selecting the row checks that the saved values
			// come back formatted.
			Executa(FPResp.EntryPoint.Main, form =>
			{
				Campo<WKGrid>(form, "wkGrid").Items[0].Selected = true;
				Assert.AreEqual("529.982.247/25", Campo<Control>(form, "inscricaoMascaraTextBox").Text);
				Assert.AreEqual("01/02/1980", Campo<Control>(form, "dataNascimentoTextBox").Text);
				Assert.AreEqual("Florianópolis - SC", Campo<Label>(form, "descMunicipioLabel").Text);
			});
		}

		[Test]
		public void AlteraORegistroEscolhidoSemDuplicar()
		{
			this.Grava(1, Responsavel(1, 1, "Ana"), Responsavel(2, 2, "Beto"));
			Executa(FPResp.EntryPoint.Main, form =>
			{
				// Selecting a row switches to edit mode and loads that record's fields.
				Campo<WKGrid>(form, "wkGrid").Items[1].Selected = true;
				Assert.AreEqual("Alteração", Campo<Label>(form, "acaoLabel").Text);
				Assert.AreEqual("Beto", Campo<Control>(form, "nomeTextBox").Text);
				Assert.AreEqual("2", Campo<Control>(form, "codigoTextBox").Text);
				Digita(form, "nomeTextBox", "Bento");
				// Saving an edit replaces the record in place: the file keeps two records with
				// codes 1 and 2, and the form returns to inclusion mode.
				CollectionAssert.IsEmpty(Ok(form));
				CollectionAssert.AreEqual(new[] { "Ana", "Bento" }, Nomes(form));
				Assert.AreEqual("Inclusão", Campo<Label>(form, "acaoLabel").Text);
			});
			CollectionAssert.AreEqual(new[] { "Ana", "Bento" }, this.Gravados().Select(r => r.Nome));
			CollectionAssert.AreEqual(new[] { 1, 2 }, this.Gravados().Select(r => (int)r.Codigo));
		}

		[Test]
		public void OkSemNomeOuSemInscricaoAvisaENaoGrava()
		{
			Executa(FPResp.EntryPoint.Main, form =>
			{
				// An inscription is given so the name is the only missing field on the first
				// click.
				Digita(form, "inscricaoMascaraTextBox", "123");
				CollectionAssert.AreEqual(new[] { "Campo \"Nome\" do responsável não informado." }, Ok(form));
				Digita(form, "nomeTextBox", "Maria");
				Digita(form, "inscricaoMascaraTextBox", string.Empty);
				// Each click shows only one warning, and neither click adds a row or writes a
				// record.
				CollectionAssert.AreEqual(new[] { "Campo \"Inscrição\" do responsável não informado." }, Ok(form));
				CollectionAssert.IsEmpty(Nomes(form));
			});
			CollectionAssert.IsEmpty(this.Gravados());
		}

		[Test]
		public void MascaraConfereCpfECnpjEAceitaZerosSemValidaZero()
		{
			Executa(FPResp.EntryPoint.Main, form =>
			{
				TipoInscricaoComboBox tipo = Campo<TipoInscricaoComboBox>(form, "tipoInscricaoComboBox");
				MascaraTextBox inscricao = Campo<MascaraTextBox>(form, "inscricaoMascaraTextBox");
				// Index 1 selects CNPJ, whose mask drops the stray letter and keeps the 14 digits.
				tipo.SelectedIndex = 1;
				inscricao.Text = "11.222.333/0001-8x1";
				Assert.AreEqual("11.222.333/0001-81", inscricao.Text);
				Assert.AreEqual("11222333000181", inscricao.TextoNaoFormatado);
				// `ValidateChildren` raises validation on every control; check digits that match
				// pass with no message.
				CollectionAssert.IsEmpty(Responde(() => Assert.IsTrue(form.ValidateChildren())));
				inscricao.TextoNaoFormatado = "11222333000182";
				// Changing the last check digit makes the CNPJ fail with a message.
				CollectionAssert.AreEqual(new[] { "CNPJ inválido." }, Responde(() => Assert.IsFalse(form.ValidateChildren())));
				tipo.SelectedIndex = 3;
				inscricao.TextoNaoFormatado = "52998224724";
				CollectionAssert.AreEqual(new[] { "CPF inválido." }, Responde(() => Assert.IsFalse(form.ValidateChildren())));
				// A CPF of all zeros passes validation.
				inscricao.TextoNaoFormatado = "00000000000";
				CollectionAssert.IsEmpty(Responde(() => Assert.IsTrue(form.ValidateChildren())));
			});
		}

		[Test]
		public void TipoInscricaoTrocaAMascaraECopiaOCpfParaOContato()
		{
			Executa(FPResp.EntryPoint.Main, form =>
			{
				TipoInscricaoComboBox tipo = Campo<TipoInscricaoComboBox>(form, "tipoInscricaoComboBox");
				MascaraTextBox inscricao = Campo<MascaraTextBox>(form, "inscricaoMascaraTextBox");
				CollectionAssert.AreEqual(new[] { "Nenhum", "CNPJ", "CEI", "CPF" }, tipo.Items.Cast<string>());
				// Index 2, CEI, switches the inscription mask.
				tipo.SelectedIndex = 2;
				Assert.AreEqual("##.###.###.###-#", inscricao.Mascara);
				tipo.SelectedIndex = 3;
				inscricao.TextoNaoFormatado = "52998224725";
				// `OnLeave` is protected, so it is called by reflection to raise `Leave` without
				// moving focus; the form's handler then copies the formatted CPF into the contact
				// inscription.
				typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(inscricao, new object[] { EventArgs.Empty });
				Assert.AreEqual("529.982.247/25", Campo<Control>(form, "inscricaoContatoTextBox").Text);
			});
		}

		[Test]
		public void LimparVoltaAInclusaoESairEncerra()
		{
			this.Grava(1, Responsavel(1, 1, "Ana"));
			Executa(FPResp.EntryPoint.Main, form =>
			{
				Campo<WKGrid>(form, "wkGrid").Items[0].Selected = true;
				// Clearing after a selection returns to inclusion mode; code 1 is taken, so 2 is
				// proposed.
				Menu(form, "editarLimparMenuItem");
				Assert.AreEqual(string.Empty, Campo<Control>(form, "nomeTextBox").Text);
				Assert.AreEqual("Inclusão", Campo<Label>(form, "acaoLabel").Text);
				Assert.AreEqual("2", Campo<Control>(form, "codigoTextBox").Text);
				// Closing from the menu disposes the form, so `Executa` does not close it again.
				Menu(form, "arquivoSairMenuItem");
			});
		}

		[Test]
		public void ComandosDeEmpresaBarrasListaEAjuda()
		{
			this.Grava(1, Responsavel(1, 1, "Ana"));
			this.Grava(2, Responsavel(1, 1, "Zeca"));
			Executa(FPResp.EntryPoint.Main, form =>
			{
				// With no company open, refreshing leaves the grid empty.
				Menu(form, "arquivoFecharEmpresaMenuItem");
				Menu(form, "exibirAtualizarMenuItem");
				CollectionAssert.IsEmpty(Nomes(form));
				Digita(form, "nomeTextBox", "Novo");
				Digita(form, "inscricaoMascaraTextBox", "123");
				// Como o laço de mensagens, passa a exceção do clique a Application.OnThreadException.
				Action ok = () => { try { Campo<Button>(form, "okButton").PerformClick(); } catch (Exception e) { Application.OnThreadException(e); } };
				// The click fails with a message, and the form stays open.
				CollectionAssert.AreEqual(new[] { "Nenhuma empresa está aberta." }, Responde(ok));
				Assert.IsTrue(form.Visible);
				// The earlier file is unchanged, so nothing was written.
				CollectionAssert.AreEqual(new[] { "Ana" }, Gravados().Select(r => r.Nome));
				// The company dialog is not a message box, so `Responde` passes it the action,
				// which picks the second entry (company 2) and accepts.
				Responde(() => Menu(form, "arquivoAbrirEmpresaMenuItem"), (Action<Form>)(dialogo =>
				{
					dialogo.Controls.OfType<ListBox>().Single().SelectedIndex = 1;
					((Button)dialogo.AcceptButton).PerformClick();
				}));
				CollectionAssert.AreEqual(new[] { "Zeca" }, Nomes(form));
				Campo<WKGrid>(form, "wkGrid").Items[0].Selected = true;
				Menu(form, "editarIncluirMenuItem");
				Assert.AreEqual("Inclusão", Campo<Label>(form, "acaoLabel").Text);
				Assert.AreEqual(string.Empty, Campo<Control>(form, "nomeTextBox").Text);
				// The grid is emptied by hand, so the refresh can only fill it by reloading from
				// disk.
				Campo<WKGrid>(form, "wkGrid").Items.Clear();
				Menu(form, "exibirAtualizarMenuItem");
				CollectionAssert.AreEqual(new[] { "Zeca" }, Nomes(form));

				Menu(form, "exibirBarraStatusMenuItem");
				Menu(form, "exibirBarraFerramentasMenuItem");
				// Each click toggles a bar off, and the menu check mark follows.
				Assert.IsFalse(Campo<Control>(form, "radarStatusBar").Visible || Campo<Control>(form, "radarToolBar").Visible);
				Assert.IsFalse(Campo<MenuItem>(form, "exibirBarraStatusMenuItem").Checked);

				MenuItem configurar = Campo<MenuItem>(form, "exibirConfigurarListaMenuItem");
				// `PerformSelect` raises the item's select event, which is expected to build the
				// column submenu before it is read.
				configurar.PerformSelect();
				CollectionAssert.AreEqual(new[] { "Código", "Nome", "Tipo Inscrição", "Inscrição" }, configurar.MenuItems.Cast<MenuItem>().Select(item => item.Text));
				// Clicking the "Nome" entry hides that column by setting its width to 0.
				configurar.MenuItems[1].PerformClick();
				Assert.AreEqual(0, Campo<WKGrid>(form, "wkGrid").Columns[1].Width);

				RadarToolBar barra = Campo<RadarToolBar>(form, "radarToolBar");
				// Only the Incluir button stays visible, and the delete menu item is hidden.
				CollectionAssert.AreEqual(new[] { "Incluir" }, barra.Buttons.Cast<ToolBarButton>().Where(b => b.Visible).Select(b => b.Text));
				Assert.IsFalse(Campo<MenuItem>(form, "editarExcluirMenuItem").Visible);
				Assert.AreEqual("&Sobre Cadastro de Responsáveis", Campo<MenuItem>(form, "ajudaSobreMenuItem").Text);
				// Without Radar help installed, the help command only shows a message.
				CollectionAssert.AreEqual(new[] { "A ajuda do Radar não está instalada." }, Responde(() => Menu(form, "ajudaAjudaRadarMenuItem")));
				StringAssert.StartsWith("Cadastro de Responsáveis", Responde(() => Menu(form, "ajudaSobreMenuItem")).Single());
			});
		}
	}
}
