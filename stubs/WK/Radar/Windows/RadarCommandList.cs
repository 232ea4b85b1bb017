// Stand-in do framework WK do fabricante (que não pode ser obtido): os comandos comuns dos
// programas do Radar e a barra de ferramentas. A ajuda do Radar não existe aqui: os comandos de
// ajuda só avisam isso. Ver README.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using WK.Windows;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	public class RadarCommandList : Component, ISupportInitialize
	{
		private WKGrid grid;

		public RadarCommandList(IContainer container)
		{
			container.Add(this);
			this.AbreEmpresaCommand = this.Cria("Abre outra empresa.", this.AbreEmpresa);
			this.FechaEmpresaCommand = this.Cria("Fecha a empresa aberta.", this.FechaEmpresa);
			this.SairCommand = this.Cria("Encerra o programa.", delegate { Application.Exit(); });
			this.AtualizarCommand = this.Cria("Lê a lista de novo.", this.Atualiza);
			this.AlteracaoConsultaCommand = this.Cria("Mostra se o registro está em inclusão ou alteração.", null);
			this.AlteracaoConsultaCommand.UpdateOnly = true;
			this.IncluirCommand = this.Cria("Inclui um novo registro.", delegate { this.Grid.Editor.OnInclusao(); });
			this.ExcluirCommand = this.Cria("Exclui o registro em alteração.", delegate { this.Grid.Editor.Exclui(); });
			this.ExibirBarraStatusCommand = this.Cria("Mostra ou esconde a barra de status.", delegate { this.StatusBar.Visible = this.ExibirBarraStatusCommand.Checked = !this.ExibirBarraStatusCommand.Checked; });
			this.ExibirBarraStatusCommand.Checked = true;
			this.ExibirBarraFerramentasCommand = this.Cria("Mostra ou esconde a barra de ferramentas.", delegate { this.ToolBar.Visible = this.ExibirBarraFerramentasCommand.Checked = !this.ExibirBarraFerramentasCommand.Checked; });
			this.ExibirBarraFerramentasCommand.Checked = true;
			this.ImprimirCommand = this.Cria("Imprime a lista.", this.Imprime);
			this.LimparCommand = this.Cria("Limpa os campos.", null);
			this.AjudaDoRadarCommand = this.Cria("Ajuda do Radar.", this.Ajuda);
			this.ConteudoEIndiceCommand = this.Cria("Conteúdo e índice da ajuda.", this.Ajuda);
			this.SobreCommand = this.Cria("Mostra a versão do programa.", this.Sobre);
		}

		public Command AbreEmpresaCommand { get; private set; }
		public Command FechaEmpresaCommand { get; private set; }
		public Command SairCommand { get; private set; }
		public Command AtualizarCommand { get; private set; }
		public Command AlteracaoConsultaCommand { get; private set; }
		public Command IncluirCommand { get; private set; }
		public Command ExcluirCommand { get; private set; }
		public Command ExibirBarraStatusCommand { get; private set; }
		public Command ExibirBarraFerramentasCommand { get; private set; }
		public Command ImprimirCommand { get; private set; }
		public Command LimparCommand { get; private set; }
		public Command AjudaDoRadarCommand { get; private set; }
		public Command ConteudoEIndiceCommand { get; private set; }
		public Command SobreCommand { get; private set; }

		public RadarStatusBar StatusBar { get; set; }

		public RadarToolBar ToolBar { get; set; }

		/// <summary>
		/// A lista do formulário; o rótulo de AlteracaoConsultaCommand acompanha o seu editor.
		/// </summary>
		public WKGrid Grid
		{
			get { return this.grid; }
			set
			{
				this.grid = value;
				this.grid.Editor.MostraRegistros += delegate { this.AlteracaoConsultaCommand.Text = this.grid.Editor.EmInclusao ? "Inclusão" : "Alteração"; };
			}
		}

		private Command Cria(string descricao, EventHandler acao)
		{
			Command comando = new Command();
			comando.Description = descricao;
			if (acao != null)
				comando.CommandExecute += acao;
			return comando;
		}

		/// <summary>
		/// Liga o componente (item de menu ou controle) ao comando; null não liga.
		/// </summary>
		public void SetCommand(object componente, Command comando)
		{
			if (comando == null)
				return;
			comando.Componentes.Add(componente);
			MenuItem item = componente as MenuItem;
			if (item != null)
			{
				item.Checked = comando.Checked;
				item.Click += delegate { comando.Executa(); };
				item.Select += delegate { this.Mostra(comando.Description); };
			}
			Control controle = componente as Control;
			if (controle != null)
				controle.Click += delegate { comando.Executa(); };
		}

		/// <summary>
		/// Os itens de configuração da lista dizem na barra de status o que fazem.
		/// </summary>
		public void SetCommandsGrid(Menu.MenuItemCollection itens)
		{
			foreach (MenuItem item in itens)
			{
				string coluna = item.Text;
				item.Select += delegate { this.Mostra("Mostra ou esconde a coluna " + coluna + "."); };
			}
		}

		private void Mostra(string mensagem)
		{
			if (this.StatusBar != null)
				this.StatusBar.Mensagem = mensagem;
		}

		private void AbreEmpresa(object sender, EventArgs e)
		{
			AbreEmpresaResult empresa = AbrirEmpresaForm.Escolhe(this.grid.FindForm());
			if (empresa != null)
				RadarInstance.AbreEmpresa(empresa);
		}

		private void FechaEmpresa(object sender, EventArgs e)
		{
			RadarInstance.FechaEmpresa();
			this.Atualiza(sender, e);
		}

		/// <summary>
		/// Sem empresa aberta a lista fica vazia.
		/// </summary>
		private void Atualiza(object sender, EventArgs e)
		{
			if (RadarInstance.EmpresaAtual == null)
				this.grid.Items.Clear();
			else
				this.grid.Atualiza();
		}

		private void Imprime(object sender, EventArgs e)
		{
			try
			{
				this.grid.Imprime(WinApp.Current.Nome);
			}
			catch (InvalidPrinterException ex)
			{
				MessageBox.Show(ex.Message, WinApp.Current.Nome, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void Ajuda(object sender, EventArgs e)
		{
			MessageBox.Show("A ajuda do Radar não está instalada.", WinApp.Current.Nome, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void Sobre(object sender, EventArgs e)
		{
			Assembly programa = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			MessageBox.Show(WinApp.Current.Nome + Environment.NewLine + "Versão " + programa.GetName().Version, "Sobre " + WinApp.Current.Nome, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	/// <summary>
	/// Os botões dos comandos da lista; o formulário esconde os que não usa.
	/// </summary>
	public class RadarToolBar : ToolBar
	{
		private RadarCommandList radarCommandList;

		public RadarToolBar()
		{
			this.IncluirToolBarButton = this.Botao("Incluir");
			this.ExcluirToolBarButton = this.Botao("Excluir");
			this.LocalizarToolBarButton = this.Botao("Localizar");
			this.FiltroToolBarButton = this.Botao("Filtro");
			this.AcoesSeparatorToolBarButton = this.Botao(string.Empty);
			this.AcoesSeparatorToolBarButton.Style = ToolBarButtonStyle.Separator;
			this.SobreToolBarButton = this.Botao("Sobre");
		}

		public ToolBarButton IncluirToolBarButton { get; private set; }
		public ToolBarButton ExcluirToolBarButton { get; private set; }
		public ToolBarButton LocalizarToolBarButton { get; private set; }
		public ToolBarButton FiltroToolBarButton { get; private set; }
		public ToolBarButton AcoesSeparatorToolBarButton { get; private set; }
		public ToolBarButton SobreToolBarButton { get; private set; }

		public RadarCommandList RadarCommandList
		{
			get { return this.radarCommandList; }
			set
			{
				this.radarCommandList = value;
				this.IncluirToolBarButton.Tag = value.IncluirCommand;
				this.ExcluirToolBarButton.Tag = value.ExcluirCommand;
				this.SobreToolBarButton.Tag = value.SobreCommand;
			}
		}

		private ToolBarButton Botao(string texto)
		{
			ToolBarButton botao = new ToolBarButton(texto);
			this.Buttons.Add(botao);
			return botao;
		}

		protected override void OnButtonClick(ToolBarButtonClickEventArgs e)
		{
			base.OnButtonClick(e);
			Command comando = e.Button.Tag as Command;
			if (comando != null)
				comando.Executa();
		}
	}
}
