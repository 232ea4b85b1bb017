/*
 * Windows Forms screen that lists responsible records in a grid and edits one at a time in the
 * panel below it. The constructor creates a ResponsavelRegistroEditor, builds the controls, then
 * WKInitializeForm wires that editor to the grid, status bar and this form's handlers, binds menu
 * items to commands and leaves the editor in inclusion mode. Data moves through the editor's
 * events: RecuperaRegistros copies control values into records through the FormDataBinder,
 * MostraRegistros copies records back to the controls, and RegistrosGravados clears the fields.
 * The OK button validates the required fields and then calls Recupera, Grava and OnInclusao in
 * that order.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using WK;
using WK.Radar;
using WK.Windows;
using WK.Windows.Forms;
using WK.Radar.Windows;
using WK.Windows.Forms.Validators;

using WK.Radar.Folha.Objetos;

namespace FPResp
{
	/// <summary>
	/// Formulário principal de Responsáveis.
	/// </summary>
	public class MainForm : WK.Radar.Windows.RadarDataForm
	{
		#region Variáveis do Formulário
		private RadarStatusBar radarStatusBar;
		private WK.Radar.Windows.RadarCommandList radarCommandList;
		private WK.Windows.Forms.WKSplitter horzSplitter;
		/// <summary>
		/// Child item that the designer places under the Configurar Lista submenu;
		/// exibirConfigurarListaMenuItem_Select clears it and rebuilds the submenu from the grid.
		/// </summary>
		private System.Windows.Forms.MenuItem exibirConfigurarListaPlaceHolderMenuItem;
		private System.Windows.Forms.MenuItem exibirConfigurarListaMenuItem;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem arquivoMenuItem;
		private System.Windows.Forms.MenuItem arquivoAbrirEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoFecharEmpresaMenuItem;
		private System.Windows.Forms.MenuItem arquivoImprimirMenuItem;
		private System.Windows.Forms.MenuItem arquivoSairMenuItem;
		private System.Windows.Forms.MenuItem editarMenuItem;
		private System.Windows.Forms.MenuItem editarRecortarMenuItem;
		private System.Windows.Forms.MenuItem editarCopiarMenuItem;
		private System.Windows.Forms.MenuItem editarColarMenuItem;
		private System.Windows.Forms.MenuItem editarIncluirMenuItem;
		private System.Windows.Forms.MenuItem exibirMenuItem;
		private System.Windows.Forms.MenuItem exibirBarraStatusMenuItem;
		private System.Windows.Forms.MenuItem exibirFiltroMenuItem;
		private System.Windows.Forms.MenuItem separator1MenuItem;
		private System.Windows.Forms.MenuItem separator2MenuItem;
		private System.Windows.Forms.MenuItem separator3MenuItem;
		private System.Windows.Forms.MenuItem separadorMenuItem4;
		private System.Windows.Forms.MenuItem ajudaMenuItem;
		private System.Windows.Forms.MenuItem ajudaAjudaRadarMenuItem;
		private System.Windows.Forms.MenuItem ajudaConteudoIndiceMenuItem;
		private System.Windows.Forms.MenuItem separator5MenuItem;
		private System.Windows.Forms.MenuItem ajudaSobreMenuItem;
		private System.Windows.Forms.MenuItem exibirAtualizarMenuItem;
		private System.Windows.Forms.MenuItem menuItem2;
		private WK.Windows.Forms.FormDataBinder formDataBinder;
		private System.Windows.Forms.MenuItem editarExcluirMenuItem;
		private System.Windows.Forms.MenuItem editarLimparMenuItem;
		private WK.Windows.Forms.WKGridColumn codigoGridColumn;
		private WK.Windows.Forms.WKGridColumn nomeGridColumn;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuItem exibirBarraFerramentasMenuItem;
		private WK.Windows.Forms.Validators.FormValidator formValidator;
		private WK.Windows.Forms.Validators.RequiredFieldValidator requiredFieldValidator1;
		private WK.Windows.Forms.Validators.RequiredFieldValidator requiredFieldValidator2;
		private WK.Windows.Forms.WKGridColumn tipoInscricaoGridColumn;
		private WK.Windows.Forms.WKGridColumn inscricaoGridColumn;
		private System.Windows.Forms.Panel dataPanel;
		private System.Windows.Forms.GroupBox contatoGroupBox;
		private WK.Radar.Windows.MascaraTextBox inscricaoContatoTextBox;
		private System.Windows.Forms.Label inscricaoContatoLabel;
		private WK.Windows.Forms.DataTextBox dataNascimentoTextBox;
		private System.Windows.Forms.Label nascimentoLabel;
		private System.Windows.Forms.Label contatoLabel;
		private WK.Windows.Forms.WKTextBox contatoTextBox;
		private WK.Windows.Forms.WKTextBox emailTextBox;
		private System.Windows.Forms.Label emailLabel;
		private WK.Windows.Forms.WKToolTipLabel descMunicipioLabel;
		private WK.Radar.Windows.MunicipioTextBox cidadeTextBox;
		private WK.Windows.Forms.WKTextBox ramalTextBox;
		private System.Windows.Forms.Label ramalLabel;
		private WK.Windows.Forms.WKTextBox foneFoneTextBox;
		private WK.Windows.Forms.WKTextBox nomeTextBox;
		private System.Windows.Forms.Label nomeLabel;
		private WK.Radar.Windows.MascaraTextBox inscricaoMascaraTextBox;
		private WK.Windows.Forms.WKTextBox faxFoneTextBox;
		private WK.Windows.Forms.WKTextBox faxDDDTextBox;
		private WK.Windows.Forms.WKTextBox foneDDDTextBox;
		private System.Windows.Forms.Label telefoneLabel;
		private System.Windows.Forms.Label faxLabel;
		private WK.Radar.Windows.MascaraTextBox cepTextBox;
		private System.Windows.Forms.Label cepLabel;
		private System.Windows.Forms.Label cidadeLabel;
		private System.Windows.Forms.Label bairroLabel;
		private WK.Windows.Forms.WKTextBox bairroTextBox;
		private WK.Windows.Forms.WKTextBox complementoTextBox;
		private System.Windows.Forms.Label enderecoLabel;
		private WK.Windows.Forms.WKTextBox enderecoTextBox;
		private WK.Windows.Forms.WKTextBox numeroTextBox;
		private System.Windows.Forms.Label numeroLabel;
		private WK.Radar.Windows.TipoInscricaoComboBox tipoInscricaoComboBox;
		private System.Windows.Forms.Label tipoInscricaoLabel;
		private System.Windows.Forms.Label complementoLabel;
		private System.Windows.Forms.Label inscricaoLabel;
		private System.Windows.Forms.Label codigoLabel;
		private WK.Windows.Forms.WKTextBox codigoTextBox;
		private System.Windows.Forms.Label acaoLabel;
		private System.Windows.Forms.Button cancelarButton;
		private System.Windows.Forms.Button okButton;
		private WK.Windows.Forms.WKGrid wkGrid;
		private WK.Radar.Windows.RadarToolBar radarToolBar;
		/// <summary>
		/// Command defined on this form rather than taken from radarCommandList; WKInitializeForm
		/// attaches it to the Configurar Lista menu item.
		/// </summary>
		private WK.Windows.Forms.Command exibirConfigurarListaCommand;
		#endregion

		#region Construtores / WKInitializeForm / Dispose
		/// <summary>
		/// Construtor Default.
		/// </summary>
		public MainForm()
		{
			//
			// Necessário para suporte ao Designer do Windows Forms
			//
			Editor = new ResponsavelRegistroEditor();
			InitializeComponent();

			// Runs after InitializeComponent because it uses the controls created there and the
			// Editor assigned just above.
			this.WKInitializeForm();
		}

		/// <summary>
		/// Inicializa o Form.
		/// </summary>
		private void WKInitializeForm()
		{
			((RadarRegistroEditor)Editor).StatusBar = radarStatusBar;

			// Grid and editor share the editor's records; the three subscriptions below are how
			// this form fills, reads and clears its controls for the editor.
			wkGrid.Editor = Editor;
			Editor.MostraRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnMostraRegistros);
			Editor.RecuperaRegistros += new WK.Windows.Forms.RegistroEventHandler(this.OnRecuperaRegistros);
			Editor.RegistrosGravados += new WK.Windows.Forms.RegistroEventHandler(this.OnRegistrosGravados);

			// Gives the command list the grid, then maps each menu item to one of its commands.
			radarCommandList.Grid = wkGrid;
			radarCommandList.SetCommand( arquivoAbrirEmpresaMenuItem, radarCommandList.AbreEmpresaCommand );
			radarCommandList.SetCommand( arquivoFecharEmpresaMenuItem, radarCommandList.FechaEmpresaCommand );
			radarCommandList.SetCommand( arquivoSairMenuItem, radarCommandList.SairCommand );

			radarCommandList.SetCommand( exibirAtualizarMenuItem, radarCommandList.AtualizarCommand );

			// The action label, whose initial text is "Inclusão", is tied to the command that
			// switches between change and query modes.
			radarCommandList.SetCommand( acaoLabel, radarCommandList.AlteracaoConsultaCommand );

			radarCommandList.SetCommand( editarIncluirMenuItem, radarCommandList.IncluirCommand );
			radarCommandList.SetCommand( editarExcluirMenuItem, radarCommandList.ExcluirCommand );

			radarCommandList.SetCommand( exibirBarraStatusMenuItem, radarCommandList.ExibirBarraStatusCommand );
			radarCommandList.SetCommand( arquivoImprimirMenuItem, radarCommandList.ImprimirCommand );
			radarCommandList.SetCommand( editarLimparMenuItem, radarCommandList.LimparCommand );
			radarCommandList.SetCommand( ajudaAjudaRadarMenuItem, radarCommandList.AjudaDoRadarCommand );
			radarCommandList.SetCommand( ajudaConteudoIndiceMenuItem, radarCommandList.ConteudoEIndiceCommand );
			radarCommandList.SetCommand( ajudaSobreMenuItem, radarCommandList.SobreCommand );
			radarCommandList.SetCommand( exibirBarraFerramentasMenuItem, radarCommandList.ExibirBarraFerramentasCommand );
			// Configurar Lista uses the form's own command; its submenu is built on demand in
			// exibirConfigurarListaMenuItem_Select.
			radarCommandList.SetCommand(exibirConfigurarListaMenuItem, this.exibirConfigurarListaCommand);

			// Appends the application's name to the About item.
			ajudaSobreMenuItem.Text = "&Sobre "+WinApp.Current.Nome;

			// Locating and filtering are hidden on both the toolbar and the Exibir menu.
			radarToolBar.LocalizarToolBarButton.Visible = false;
			radarToolBar.FiltroToolBarButton.Visible = false;
			this.exibirFiltroMenuItem.Visible = false;

			radarToolBar.IncluirToolBarButton.Visible = true;
			editarIncluirMenuItem.Visible = true;
			// Inclusion stays available, while deletion is hidden in both the toolbar and the
			// Editar menu.
			radarToolBar.ExcluirToolBarButton.Visible = false;
			this.editarExcluirMenuItem.Visible = false;

            radarToolBar.SobreToolBarButton.Visible = false;
            radarToolBar.AcoesSeparatorToolBarButton.Visible = false;
			// Starts in inclusion mode, so the first screen is ready for a new responsible record.
			this.Editor.OnInclusao();

            // Whenever a company is initialized, OnEmpresaInicializada resets to inclusion and
            // clears the fields.
            RadarInstance.InicializouEmpresa += new EmpresaEventHandler(this.OnEmpresaInicializada);

            // Adds OnLimpar to the Limpar command, so running it also resets the editor and
            // refills the fields.
            radarCommandList.LimparCommand.CommandExecute += new EventHandler(OnLimpar);
		}

		/// <summary>
		/// Limpa os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">true se recursos gerenciados devem ser descartados; caso contrário, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Código gerado pelo Windows Form Designer
		/// <summary>
		/// Método necessário para suporte ao Designer - não modifique
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.wkGrid = new WK.Windows.Forms.WKGrid();
			this.codigoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.nomeGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.tipoInscricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.inscricaoGridColumn = new WK.Windows.Forms.WKGridColumn();
			this.exibirConfigurarListaMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirConfigurarListaPlaceHolderMenuItem = new System.Windows.Forms.MenuItem();
			this.horzSplitter = new WK.Windows.Forms.WKSplitter();
			this.radarToolBar = new WK.Radar.Windows.RadarToolBar();
			this.radarCommandList = new WK.Radar.Windows.RadarCommandList(this.components);
			this.radarStatusBar = new WK.Radar.Windows.RadarStatusBar();
			this.arquivoMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoAbrirEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoFecharEmpresaMenuItem = new System.Windows.Forms.MenuItem();
			this.separator1MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoImprimirMenuItem = new System.Windows.Forms.MenuItem();
			this.separator2MenuItem = new System.Windows.Forms.MenuItem();
			this.arquivoSairMenuItem = new System.Windows.Forms.MenuItem();
			this.editarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarRecortarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarCopiarMenuItem = new System.Windows.Forms.MenuItem();
			this.editarColarMenuItem = new System.Windows.Forms.MenuItem();
			this.separator3MenuItem = new System.Windows.Forms.MenuItem();
			this.editarIncluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarExcluirMenuItem = new System.Windows.Forms.MenuItem();
			this.editarLimparMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraFerramentasMenuItem = new System.Windows.Forms.MenuItem();
			this.exibirBarraStatusMenuItem = new System.Windows.Forms.MenuItem();
			this.separadorMenuItem4 = new System.Windows.Forms.MenuItem();
			this.exibirAtualizarMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.exibirFiltroMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaAjudaRadarMenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaConteudoIndiceMenuItem = new System.Windows.Forms.MenuItem();
			this.separator5MenuItem = new System.Windows.Forms.MenuItem();
			this.ajudaSobreMenuItem = new System.Windows.Forms.MenuItem();
			this.contatoGroupBox = new System.Windows.Forms.GroupBox();
			this.inscricaoContatoTextBox = new WK.Radar.Windows.MascaraTextBox();
			this.inscricaoContatoLabel = new System.Windows.Forms.Label();
			this.dataNascimentoTextBox = new WK.Windows.Forms.DataTextBox();
			this.nascimentoLabel = new System.Windows.Forms.Label();
			this.contatoLabel = new System.Windows.Forms.Label();
			this.contatoTextBox = new WK.Windows.Forms.WKTextBox();
			this.emailTextBox = new WK.Windows.Forms.WKTextBox();
			this.emailLabel = new System.Windows.Forms.Label();
			this.descMunicipioLabel = new WK.Windows.Forms.WKToolTipLabel(this.components);
			this.cidadeTextBox = new WK.Radar.Windows.MunicipioTextBox();
			this.ramalTextBox = new WK.Windows.Forms.WKTextBox();
			this.ramalLabel = new System.Windows.Forms.Label();
			this.foneFoneTextBox = new WK.Windows.Forms.WKTextBox();
			this.nomeTextBox = new WK.Windows.Forms.WKTextBox();
			this.nomeLabel = new System.Windows.Forms.Label();
			this.tipoInscricaoComboBox = new WK.Radar.Windows.TipoInscricaoComboBox();
			this.inscricaoMascaraTextBox = new WK.Radar.Windows.MascaraTextBox();
			this.faxFoneTextBox = new WK.Windows.Forms.WKTextBox();
			this.faxDDDTextBox = new WK.Windows.Forms.WKTextBox();
			this.foneDDDTextBox = new WK.Windows.Forms.WKTextBox();
			this.telefoneLabel = new System.Windows.Forms.Label();
			this.faxLabel = new System.Windows.Forms.Label();
			this.cepTextBox = new WK.Radar.Windows.MascaraTextBox();
			this.cepLabel = new System.Windows.Forms.Label();
			this.cidadeLabel = new System.Windows.Forms.Label();
			this.bairroLabel = new System.Windows.Forms.Label();
			this.bairroTextBox = new WK.Windows.Forms.WKTextBox();
			this.complementoTextBox = new WK.Windows.Forms.WKTextBox();
			this.enderecoLabel = new System.Windows.Forms.Label();
			this.enderecoTextBox = new WK.Windows.Forms.WKTextBox();
			this.numeroTextBox = new WK.Windows.Forms.WKTextBox();
			this.numeroLabel = new System.Windows.Forms.Label();
			this.tipoInscricaoLabel = new System.Windows.Forms.Label();
			this.complementoLabel = new System.Windows.Forms.Label();
			this.inscricaoLabel = new System.Windows.Forms.Label();
			this.codigoLabel = new System.Windows.Forms.Label();
			this.codigoTextBox = new WK.Windows.Forms.WKTextBox();
			this.acaoLabel = new System.Windows.Forms.Label();
			this.cancelarButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.formDataBinder = new WK.Windows.Forms.FormDataBinder();
			this.exibirConfigurarListaCommand = new WK.Windows.Forms.Command(this.components);
			this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
			this.requiredFieldValidator1 = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.requiredFieldValidator2 = new WK.Windows.Forms.Validators.RequiredFieldValidator();
			this.dataPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).BeginInit();
			this.contatoGroupBox.SuspendLayout();
			this.dataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// wkGrid
			// 
			this.formDataBinder.SetBindActions(this.wkGrid, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.wkGrid, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.wkGrid, null);
			this.wkGrid.Columns.AddRange(new WK.Windows.Forms.WKGridColumn[] {
																				 this.codigoGridColumn,
																				 this.nomeGridColumn,
																				 this.tipoInscricaoGridColumn,
																				 this.inscricaoGridColumn});
			this.radarCommandList.SetCommand(this.wkGrid, null);
			this.wkGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.wkGrid.Location = new System.Drawing.Point(0, 27);
			this.wkGrid.Name = "wkGrid";
			this.wkGrid.Size = new System.Drawing.Size(747, 223);
			this.wkGrid.TabIndex = 1;
			this.wkGrid.TabStop = false;
			// 
			// codigoGridColumn
			// 
			this.codigoGridColumn.DefaultWidth = 60;
			this.codigoGridColumn.MappingName = "Codigo";
			this.codigoGridColumn.Text = "Código";
			// 
			// nomeGridColumn
			// 
			this.nomeGridColumn.DefaultWidth = 400;
			this.nomeGridColumn.MappingName = "Nome";
			this.nomeGridColumn.Text = "Nome";
			// 
			// tipoInscricaoGridColumn
			// 
			this.tipoInscricaoGridColumn.MappingName = "TipoInscricao";
			this.tipoInscricaoGridColumn.Text = "Tipo Inscrição";
			// 
			// inscricaoGridColumn
			// 
			this.inscricaoGridColumn.MappingName = "NumeroInscricao";
			this.inscricaoGridColumn.Text = "Inscrição";
			// 
			// exibirConfigurarListaMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirConfigurarListaMenuItem, null);
			this.exibirConfigurarListaMenuItem.Index = 6;
			this.exibirConfigurarListaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										   this.exibirConfigurarListaPlaceHolderMenuItem});
			this.exibirConfigurarListaMenuItem.Text = "&Configurar Lista";
			this.exibirConfigurarListaMenuItem.Select += new System.EventHandler(this.exibirConfigurarListaMenuItem_Select);
			// 
			// exibirConfigurarListaPlaceHolderMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirConfigurarListaPlaceHolderMenuItem, null);
			this.exibirConfigurarListaPlaceHolderMenuItem.Index = 0;
			this.exibirConfigurarListaPlaceHolderMenuItem.Text = "";
			// 
			// horzSplitter
			// 
			this.formDataBinder.SetBindActions(this.horzSplitter, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.horzSplitter, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.horzSplitter, null);
			this.radarCommandList.SetCommand(this.horzSplitter, null);
			this.horzSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.horzSplitter.Location = new System.Drawing.Point(0, 250);
			this.horzSplitter.Name = "horzSplitter";
			this.horzSplitter.Size = new System.Drawing.Size(747, 3);
			this.horzSplitter.TabIndex = 2;
			this.horzSplitter.TabStop = false;
			// 
			// radarToolBar
			// 
			this.radarToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.formDataBinder.SetBindActions(this.radarToolBar, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.radarToolBar, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.radarToolBar, null);
			this.radarToolBar.ButtonSize = new System.Drawing.Size(16, 15);
			this.radarToolBar.DropDownArrows = true;
			this.radarToolBar.Location = new System.Drawing.Point(0, 0);
			this.radarToolBar.Name = "radarToolBar";
			this.radarToolBar.RadarCommandList = this.radarCommandList;
			this.radarToolBar.ShowToolTips = true;
			this.radarToolBar.Size = new System.Drawing.Size(747, 27);
			this.radarToolBar.TabIndex = 0;
			// 
			// radarCommandList
			// 
            this.radarCommandList.StatusBar = this.radarStatusBar;
            this.radarCommandList.ToolBar = this.radarToolBar;
			// 
			// radarStatusBar
			// 
			this.formDataBinder.SetBindActions(this.radarStatusBar, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.radarStatusBar, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.radarStatusBar, null);
			this.radarCommandList.SetCommand(this.radarStatusBar, null);
			this.radarStatusBar.Location = new System.Drawing.Point(0, 566);
			this.radarStatusBar.Name = "radarStatusBar";
			this.radarStatusBar.ShowPanels = true;
			this.radarStatusBar.Size = new System.Drawing.Size(747, 22);
			this.radarStatusBar.TabIndex = 1;
			// 
			// arquivoMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoMenuItem, null);
			this.arquivoMenuItem.Index = 0;
			this.arquivoMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.arquivoAbrirEmpresaMenuItem,
																							this.arquivoFecharEmpresaMenuItem,
																							this.separator1MenuItem,
																							this.arquivoImprimirMenuItem,
																							this.separator2MenuItem,
																							this.arquivoSairMenuItem});
			this.arquivoMenuItem.Text = "&Arquivo";
			// 
			// arquivoAbrirEmpresaMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoAbrirEmpresaMenuItem, null);
			this.arquivoAbrirEmpresaMenuItem.Index = 0;
			this.arquivoAbrirEmpresaMenuItem.Text = "&Abrir Empresa...";
			// 
			// arquivoFecharEmpresaMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoFecharEmpresaMenuItem, null);
			this.arquivoFecharEmpresaMenuItem.Index = 1;
			this.arquivoFecharEmpresaMenuItem.Text = "&Fechar Empresa";
			// 
			// separator1MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator1MenuItem, null);
			this.separator1MenuItem.Index = 2;
			this.separator1MenuItem.Text = "-";
			// 
			// arquivoImprimirMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoImprimirMenuItem, null);
			this.arquivoImprimirMenuItem.Index = 3;
			this.arquivoImprimirMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.arquivoImprimirMenuItem.Text = "&Imprimir...";
			// 
			// separator2MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator2MenuItem, null);
			this.separator2MenuItem.Index = 4;
			this.separator2MenuItem.Text = "-";
			// 
			// arquivoSairMenuItem
			// 
			this.radarCommandList.SetCommand(this.arquivoSairMenuItem, null);
			this.arquivoSairMenuItem.Index = 5;
			this.arquivoSairMenuItem.Text = "&Sair";
			this.arquivoSairMenuItem.Click += new System.EventHandler(this.OnSair);
			// 
			// editarMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarMenuItem, null);
			this.editarMenuItem.Index = 1;
			this.editarMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.editarRecortarMenuItem,
																							this.editarCopiarMenuItem,
																							this.editarColarMenuItem,
																							this.separator3MenuItem,
																							this.editarIncluirMenuItem,
																							this.editarExcluirMenuItem,
																							this.editarLimparMenuItem});
			this.editarMenuItem.Text = "&Editar";
			// 
			// editarRecortarMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarRecortarMenuItem, null);
			this.editarRecortarMenuItem.Index = 0;
			this.editarRecortarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			this.editarRecortarMenuItem.Text = "&Recortar";
			// 
			// editarCopiarMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarCopiarMenuItem, null);
			this.editarCopiarMenuItem.Index = 1;
			this.editarCopiarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			this.editarCopiarMenuItem.Text = "&Copiar";
			// 
			// editarColarMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarColarMenuItem, null);
			this.editarColarMenuItem.Index = 2;
			this.editarColarMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			this.editarColarMenuItem.Text = "Co&lar";
			// 
			// separator3MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator3MenuItem, null);
			this.separator3MenuItem.Index = 3;
			this.separator3MenuItem.Text = "-";
			// 
			// editarIncluirMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarIncluirMenuItem, null);
			this.editarIncluirMenuItem.Index = 4;
			this.editarIncluirMenuItem.Text = "&Incluir";
			// 
			// editarExcluirMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarExcluirMenuItem, null);
			this.editarExcluirMenuItem.Index = 5;
			this.editarExcluirMenuItem.Text = "&Excluir";
			// 
			// editarLimparMenuItem
			// 
			this.radarCommandList.SetCommand(this.editarLimparMenuItem, null);
			this.editarLimparMenuItem.Index = 6;
			this.editarLimparMenuItem.Text = "&Limpar";
			// 
			// exibirMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirMenuItem, null);
			this.exibirMenuItem.Index = 2;
			this.exibirMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.exibirBarraFerramentasMenuItem,
																						   this.exibirBarraStatusMenuItem,
																						   this.separadorMenuItem4,
																						   this.exibirAtualizarMenuItem,
																						   this.menuItem2,
																						   this.exibirFiltroMenuItem,
																						   this.exibirConfigurarListaMenuItem});
			this.exibirMenuItem.Text = "E&xibir";
			// 
			// exibirBarraFerramentasMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirBarraFerramentasMenuItem, null);
			this.exibirBarraFerramentasMenuItem.Index = 0;
			this.exibirBarraFerramentasMenuItem.Text = "Barra de &Ferramentas";
			// 
			// exibirBarraStatusMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirBarraStatusMenuItem, null);
			this.exibirBarraStatusMenuItem.Index = 1;
			this.exibirBarraStatusMenuItem.Text = "Barra de &Status";
			// 
			// separadorMenuItem4
			// 
			this.radarCommandList.SetCommand(this.separadorMenuItem4, null);
			this.separadorMenuItem4.Index = 2;
			this.separadorMenuItem4.Text = "-";
			// 
			// exibirAtualizarMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirAtualizarMenuItem, null);
			this.exibirAtualizarMenuItem.Index = 3;
			this.exibirAtualizarMenuItem.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.exibirAtualizarMenuItem.Text = "&Atualizar";
			// 
			// menuItem2
			// 
			this.radarCommandList.SetCommand(this.menuItem2, null);
			this.menuItem2.Index = 4;
			this.menuItem2.Text = "-";
			// 
			// exibirFiltroMenuItem
			// 
			this.radarCommandList.SetCommand(this.exibirFiltroMenuItem, null);
			this.exibirFiltroMenuItem.Index = 5;
			this.exibirFiltroMenuItem.Text = "&Filtro...";
			// 
			// ajudaMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaMenuItem, null);
			this.ajudaMenuItem.Index = 3;
			this.ajudaMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.ajudaAjudaRadarMenuItem,
																						  this.ajudaConteudoIndiceMenuItem,
																						  this.separator5MenuItem,
																						  this.ajudaSobreMenuItem});
			this.ajudaMenuItem.Text = "Aj&uda";
			// 
			// ajudaAjudaRadarMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaAjudaRadarMenuItem, null);
			this.ajudaAjudaRadarMenuItem.Index = 0;
			this.ajudaAjudaRadarMenuItem.Text = "&Ajuda do Radar";
			// 
			// ajudaConteudoIndiceMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaConteudoIndiceMenuItem, null);
			this.ajudaConteudoIndiceMenuItem.Index = 1;
			this.ajudaConteudoIndiceMenuItem.Text = "&Conteúdo e Índice";
			// 
			// separator5MenuItem
			// 
			this.radarCommandList.SetCommand(this.separator5MenuItem, null);
			this.separator5MenuItem.Index = 2;
			this.separator5MenuItem.Text = "-";
			// 
			// ajudaSobreMenuItem
			// 
			this.radarCommandList.SetCommand(this.ajudaSobreMenuItem, null);
			this.ajudaSobreMenuItem.Index = 3;
			this.ajudaSobreMenuItem.Text = "&Sobre";
			// 
			// contatoGroupBox
			// 
			this.contatoGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.contatoGroupBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.contatoGroupBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.contatoGroupBox, null);
			this.radarCommandList.SetCommand(this.contatoGroupBox, null);
			this.contatoGroupBox.Controls.Add(this.inscricaoContatoTextBox);
			this.contatoGroupBox.Controls.Add(this.inscricaoContatoLabel);
			this.contatoGroupBox.Controls.Add(this.dataNascimentoTextBox);
			this.contatoGroupBox.Controls.Add(this.nascimentoLabel);
			this.contatoGroupBox.Controls.Add(this.contatoLabel);
			this.contatoGroupBox.Controls.Add(this.contatoTextBox);
			this.contatoGroupBox.Controls.Add(this.emailTextBox);
			this.contatoGroupBox.Controls.Add(this.emailLabel);
			this.contatoGroupBox.Location = new System.Drawing.Point(7, 201);
			this.contatoGroupBox.Name = "contatoGroupBox";
			this.contatoGroupBox.Size = new System.Drawing.Size(733, 71);
			this.contatoGroupBox.TabIndex = 30;
			this.contatoGroupBox.TabStop = false;
			this.contatoGroupBox.Text = "Contato";
			// 
			// inscricaoContatoTextBox
			// 
			this.inscricaoContatoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.inscricaoContatoTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.inscricaoContatoTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.inscricaoContatoTextBox, "InscricaoContato");
			this.radarCommandList.SetCommand(this.inscricaoContatoTextBox, null);
			this.inscricaoContatoTextBox.Location = new System.Drawing.Point(630, 17);
			this.inscricaoContatoTextBox.Mascara = "###.###.###/##";
			this.inscricaoContatoTextBox.MascaraPadrao = WK.Radar.Windows.TipoMascaraPadrao.Cpf;
			this.inscricaoContatoTextBox.MensagemErro = "CPF inválido";
			this.inscricaoContatoTextBox.MostrarMascaraSempre = true;
			this.inscricaoContatoTextBox.Name = "inscricaoContatoTextBox";
			this.inscricaoContatoTextBox.Size = new System.Drawing.Size(96, 20);
			this.inscricaoContatoTextBox.TabIndex = 3;
			this.inscricaoContatoTextBox.Text = "000.000.000/00";
			this.inscricaoContatoTextBox.TextoNaoFormatado = "00000000000";
			this.inscricaoContatoTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.NaoNegativo;
			this.inscricaoContatoTextBox.ValidaZero = false;
			// 
			// inscricaoContatoLabel
			// 
			this.inscricaoContatoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.inscricaoContatoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.inscricaoContatoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.inscricaoContatoLabel, null);
			this.radarCommandList.SetCommand(this.inscricaoContatoLabel, null);
			this.inscricaoContatoLabel.Location = new System.Drawing.Point(599, 13);
			this.inscricaoContatoLabel.Name = "inscricaoContatoLabel";
			this.inscricaoContatoLabel.Size = new System.Drawing.Size(30, 24);
			this.inscricaoContatoLabel.TabIndex = 2;
			this.inscricaoContatoLabel.Text = "CPF:";
			this.inscricaoContatoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// dataNascimentoTextBox
			// 
			this.dataNascimentoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.dataNascimentoTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.dataNascimentoTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.dataNascimentoTextBox, "NascimentoContato");
			this.radarCommandList.SetCommand(this.dataNascimentoTextBox, null);
			this.dataNascimentoTextBox.Location = new System.Drawing.Point(630, 45);
			this.dataNascimentoTextBox.Name = "dataNascimentoTextBox";
			this.dataNascimentoTextBox.Size = new System.Drawing.Size(96, 20);
			this.dataNascimentoTextBox.TabIndex = 7;
			this.dataNascimentoTextBox.Text = "00/00/0000";
			// 
			// nascimentoLabel
			// 
			this.nascimentoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.nascimentoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.nascimentoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.nascimentoLabel, null);
			this.radarCommandList.SetCommand(this.nascimentoLabel, null);
			this.nascimentoLabel.Location = new System.Drawing.Point(523, 41);
			this.nascimentoLabel.Name = "nascimentoLabel";
			this.nascimentoLabel.Size = new System.Drawing.Size(112, 23);
			this.nascimentoLabel.TabIndex = 6;
			this.nascimentoLabel.Text = "Data de Nascimento:";
			this.nascimentoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// contatoLabel
			// 
			this.formDataBinder.SetBindActions(this.contatoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.contatoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.contatoLabel, null);
			this.radarCommandList.SetCommand(this.contatoLabel, null);
			this.contatoLabel.Location = new System.Drawing.Point(3, 17);
			this.contatoLabel.Name = "contatoLabel";
			this.contatoLabel.Size = new System.Drawing.Size(80, 23);
			this.contatoLabel.TabIndex = 0;
			this.contatoLabel.Text = "Nome:";
			this.contatoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// contatoTextBox
			// 
			this.contatoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.contatoTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.contatoTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.contatoTextBox, "NomeContato");
			this.radarCommandList.SetCommand(this.contatoTextBox, null);
			this.contatoTextBox.Location = new System.Drawing.Point(90, 20);
			this.contatoTextBox.MaxLength = 40;
			this.contatoTextBox.Name = "contatoTextBox";
			this.contatoTextBox.Size = new System.Drawing.Size(370, 20);
			this.contatoTextBox.TabIndex = 1;
			// 
			// emailTextBox
			// 
			this.emailTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.emailTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.emailTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.emailTextBox, "EmailContato");
			this.radarCommandList.SetCommand(this.emailTextBox, null);
			this.emailTextBox.Location = new System.Drawing.Point(90, 45);
			this.emailTextBox.MaxLength = 60;
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(370, 20);
			this.emailTextBox.TabIndex = 5;
			// 
			// emailLabel
			// 
			this.formDataBinder.SetBindActions(this.emailLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.emailLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.emailLabel, null);
			this.radarCommandList.SetCommand(this.emailLabel, null);
			this.emailLabel.Location = new System.Drawing.Point(3, 42);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(48, 23);
			this.emailLabel.TabIndex = 4;
			this.emailLabel.Text = "E-mail:";
			this.emailLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// descMunicipioLabel
			// 
			this.descMunicipioLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.descMunicipioLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.descMunicipioLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.descMunicipioLabel, null);
			this.radarCommandList.SetCommand(this.descMunicipioLabel, null);
			this.descMunicipioLabel.Location = new System.Drawing.Point(399, 151);
			this.descMunicipioLabel.Name = "descMunicipioLabel";
			this.descMunicipioLabel.Size = new System.Drawing.Size(229, 13);
			this.descMunicipioLabel.TabIndex = 19;
			// 
			// cidadeTextBox
			// 
			this.formDataBinder.SetBindActions(this.cidadeTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.cidadeTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.cidadeTextBox, "Endereco.IdCidade");
			this.radarCommandList.SetCommand(this.cidadeTextBox, null);
			this.cidadeTextBox.DescricaoLabel = this.descMunicipioLabel;
			this.cidadeTextBox.GeneroMasculino = true;
			this.cidadeTextBox.Location = new System.Drawing.Point(328, 145);
			this.cidadeTextBox.Name = "cidadeTextBox";
			this.cidadeTextBox.ObjetosSelecionados = null;
			this.cidadeTextBox.Size = new System.Drawing.Size(64, 20);
			this.cidadeTextBox.TabIndex = 18;
			// 
			// ramalTextBox
			// 
			this.formDataBinder.SetBindActions(this.ramalTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.ramalTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.ramalTextBox, "Telefone.Ramal");
			this.radarCommandList.SetCommand(this.ramalTextBox, null);
			this.ramalTextBox.Location = new System.Drawing.Point(328, 171);
			this.ramalTextBox.MaxLength = 6;
			this.ramalTextBox.Name = "ramalTextBox";
			this.ramalTextBox.Numerico = true;
			this.ramalTextBox.Size = new System.Drawing.Size(64, 20);
			this.ramalTextBox.TabIndex = 26;
			// 
			// ramalLabel
			// 
			this.ramalLabel.AutoSize = true;
			this.formDataBinder.SetBindActions(this.ramalLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.ramalLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.ramalLabel, null);
			this.radarCommandList.SetCommand(this.ramalLabel, null);
			this.ramalLabel.Location = new System.Drawing.Point(282, 178);
			this.ramalLabel.Name = "ramalLabel";
			this.ramalLabel.Size = new System.Drawing.Size(40, 13);
			this.ramalLabel.TabIndex = 25;
			this.ramalLabel.Text = "Ramal:";
			// 
			// foneFoneTextBox
			// 
			this.formDataBinder.SetBindActions(this.foneFoneTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.foneFoneTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.foneFoneTextBox, "Telefone.Numero");
			this.radarCommandList.SetCommand(this.foneFoneTextBox, null);
			this.foneFoneTextBox.Location = new System.Drawing.Point(148, 171);
			this.foneFoneTextBox.MaxLength = 8;
			this.foneFoneTextBox.Name = "foneFoneTextBox";
			this.foneFoneTextBox.Size = new System.Drawing.Size(114, 20);
			this.foneFoneTextBox.TabIndex = 24;
			// 
			// nomeTextBox
			// 
			this.nomeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.nomeTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.nomeTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.nomeTextBox, "Nome");
			this.radarCommandList.SetCommand(this.nomeTextBox, null);
			this.nomeTextBox.Location = new System.Drawing.Point(94, 66);
			this.nomeTextBox.MaxLength = 60;
			this.nomeTextBox.Name = "nomeTextBox";
			this.nomeTextBox.Size = new System.Drawing.Size(640, 20);
			this.nomeTextBox.TabIndex = 4;
			// 
			// nomeLabel
			// 
			this.formDataBinder.SetBindActions(this.nomeLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.nomeLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.nomeLabel, null);
			this.radarCommandList.SetCommand(this.nomeLabel, null);
			this.nomeLabel.Location = new System.Drawing.Point(8, 63);
			this.nomeLabel.Name = "nomeLabel";
			this.nomeLabel.Size = new System.Drawing.Size(64, 23);
			this.nomeLabel.TabIndex = 3;
			this.nomeLabel.Text = "Nome:";
			this.nomeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tipoInscricaoComboBox
			// 
			this.tipoInscricaoComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.tipoInscricaoComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.formDataBinder.SetBindActions(this.tipoInscricaoComboBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.tipoInscricaoComboBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.tipoInscricaoComboBox, "TipoInscricao");
			this.radarCommandList.SetCommand(this.tipoInscricaoComboBox, null);
			this.tipoInscricaoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tipoInscricaoComboBox.Filtro = new string[] {
																 "NIT/PIS/PASEP"};
			this.tipoInscricaoComboBox.Location = new System.Drawing.Point(94, 92);
			this.tipoInscricaoComboBox.Name = "tipoInscricaoComboBox";
			this.tipoInscricaoComboBox.Size = new System.Drawing.Size(121, 21);
			this.tipoInscricaoComboBox.TabIndex = 6;
			this.tipoInscricaoComboBox.SelectedIndexChanged += new System.EventHandler(this.tipoInscricaoComboBox_SelectedIndexChanged);
			// 
			// inscricaoMascaraTextBox
			// 
			this.inscricaoMascaraTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.inscricaoMascaraTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.inscricaoMascaraTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.inscricaoMascaraTextBox, "NumeroInscricao");
			this.radarCommandList.SetCommand(this.inscricaoMascaraTextBox, null);
			this.inscricaoMascaraTextBox.Location = new System.Drawing.Point(285, 92);
			this.inscricaoMascaraTextBox.Mascara = "";
			this.inscricaoMascaraTextBox.MensagemErro = null;
			this.inscricaoMascaraTextBox.MostrarMascaraSempre = true;
			this.inscricaoMascaraTextBox.Name = "inscricaoMascaraTextBox";
			this.inscricaoMascaraTextBox.Size = new System.Drawing.Size(131, 20);
			this.inscricaoMascaraTextBox.TabIndex = 8;
			this.inscricaoMascaraTextBox.TextoNaoFormatado = "";
			this.inscricaoMascaraTextBox.TipoDigito = WK.Radar.Windows.TipoDigito.NaoNegativo;
			this.inscricaoMascaraTextBox.ValidaZero = false;
			this.inscricaoMascaraTextBox.Leave += new System.EventHandler(this.inscricaoMascaraTextBox_Leave);
			// 
			// faxFoneTextBox
			// 
			this.faxFoneTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.faxFoneTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.faxFoneTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.faxFoneTextBox, "Fax.Numero");
			this.radarCommandList.SetCommand(this.faxFoneTextBox, null);
			this.faxFoneTextBox.Location = new System.Drawing.Point(614, 171);
			this.faxFoneTextBox.MaxLength = 8;
			this.faxFoneTextBox.Name = "faxFoneTextBox";
			this.faxFoneTextBox.Size = new System.Drawing.Size(120, 20);
			this.faxFoneTextBox.TabIndex = 29;
			// 
			// faxDDDTextBox
			// 
			this.faxDDDTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.faxDDDTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.faxDDDTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.faxDDDTextBox, "Fax.DDD");
			this.radarCommandList.SetCommand(this.faxDDDTextBox, null);
			this.faxDDDTextBox.Location = new System.Drawing.Point(560, 171);
			this.faxDDDTextBox.MaxLength = 4;
			this.faxDDDTextBox.Name = "faxDDDTextBox";
			this.faxDDDTextBox.Numerico = true;
			this.faxDDDTextBox.Size = new System.Drawing.Size(48, 20);
			this.faxDDDTextBox.TabIndex = 28;
			// 
			// foneDDDTextBox
			// 
			this.formDataBinder.SetBindActions(this.foneDDDTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.foneDDDTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.foneDDDTextBox, "Telefone.DDD");
			this.radarCommandList.SetCommand(this.foneDDDTextBox, null);
			this.foneDDDTextBox.Location = new System.Drawing.Point(94, 171);
			this.foneDDDTextBox.MaxLength = 4;
			this.foneDDDTextBox.Name = "foneDDDTextBox";
			this.foneDDDTextBox.Numerico = true;
			this.foneDDDTextBox.Size = new System.Drawing.Size(48, 20);
			this.foneDDDTextBox.TabIndex = 23;
			// 
			// telefoneLabel
			// 
			this.formDataBinder.SetBindActions(this.telefoneLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.telefoneLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.telefoneLabel, null);
			this.radarCommandList.SetCommand(this.telefoneLabel, null);
			this.telefoneLabel.Location = new System.Drawing.Point(8, 168);
			this.telefoneLabel.Name = "telefoneLabel";
			this.telefoneLabel.Size = new System.Drawing.Size(72, 23);
			this.telefoneLabel.TabIndex = 22;
			this.telefoneLabel.Text = "Telefone:";
			this.telefoneLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// faxLabel
			// 
			this.faxLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.faxLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.faxLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.faxLabel, null);
			this.radarCommandList.SetCommand(this.faxLabel, null);
			this.faxLabel.Location = new System.Drawing.Point(522, 167);
			this.faxLabel.Name = "faxLabel";
			this.faxLabel.Size = new System.Drawing.Size(32, 24);
			this.faxLabel.TabIndex = 27;
			this.faxLabel.Text = "Fax:";
			this.faxLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cepTextBox
			// 
			this.cepTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cepTextBox, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.cepTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.cepTextBox, "Endereco.CEP");
			this.radarCommandList.SetCommand(this.cepTextBox, null);
			this.cepTextBox.Location = new System.Drawing.Point(670, 145);
			this.cepTextBox.Mascara = "#####-###";
			this.cepTextBox.MensagemErro = "Campo inválido.";
			this.cepTextBox.MostrarMascaraSempre = true;
			this.cepTextBox.Name = "cepTextBox";
			this.cepTextBox.Size = new System.Drawing.Size(64, 20);
			this.cepTextBox.TabIndex = 21;
			this.cepTextBox.Text = "00000-000";
			this.cepTextBox.TextoNaoFormatado = "00000000";
			this.cepTextBox.ValidaZero = false;
			// 
			// cepLabel
			// 
			this.cepLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cepLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.cepLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.cepLabel, null);
			this.radarCommandList.SetCommand(this.cepLabel, null);
			this.cepLabel.Location = new System.Drawing.Point(634, 141);
			this.cepLabel.Name = "cepLabel";
			this.cepLabel.Size = new System.Drawing.Size(32, 24);
			this.cepLabel.TabIndex = 20;
			this.cepLabel.Text = "Cep:";
			this.cepLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cidadeLabel
			// 
			this.formDataBinder.SetBindActions(this.cidadeLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.cidadeLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.cidadeLabel, null);
			this.radarCommandList.SetCommand(this.cidadeLabel, null);
			this.cidadeLabel.Location = new System.Drawing.Point(268, 145);
			this.cidadeLabel.Name = "cidadeLabel";
			this.cidadeLabel.Size = new System.Drawing.Size(61, 20);
			this.cidadeLabel.TabIndex = 17;
			this.cidadeLabel.Text = "Município:";
			this.cidadeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// bairroLabel
			// 
			this.formDataBinder.SetBindActions(this.bairroLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.bairroLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.bairroLabel, null);
			this.radarCommandList.SetCommand(this.bairroLabel, null);
			this.bairroLabel.Location = new System.Drawing.Point(8, 142);
			this.bairroLabel.Name = "bairroLabel";
			this.bairroLabel.Size = new System.Drawing.Size(80, 23);
			this.bairroLabel.TabIndex = 15;
			this.bairroLabel.Text = "Bairro:";
			this.bairroLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// bairroTextBox
			// 
			this.formDataBinder.SetBindActions(this.bairroTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.bairroTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.bairroTextBox, "Endereco.Bairro");
			this.radarCommandList.SetCommand(this.bairroTextBox, null);
			this.bairroTextBox.Location = new System.Drawing.Point(94, 145);
			this.bairroTextBox.MaxLength = 20;
			this.bairroTextBox.Name = "bairroTextBox";
			this.bairroTextBox.Size = new System.Drawing.Size(168, 20);
			this.bairroTextBox.TabIndex = 16;
			// 
			// complementoTextBox
			// 
			this.complementoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.complementoTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.complementoTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.complementoTextBox, "Endereco.Complemento");
			this.radarCommandList.SetCommand(this.complementoTextBox, null);
			this.complementoTextBox.Location = new System.Drawing.Point(603, 119);
			this.complementoTextBox.MaxLength = 20;
			this.complementoTextBox.Name = "complementoTextBox";
			this.complementoTextBox.Size = new System.Drawing.Size(131, 20);
			this.complementoTextBox.TabIndex = 14;
			// 
			// enderecoLabel
			// 
			this.formDataBinder.SetBindActions(this.enderecoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.enderecoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.enderecoLabel, null);
			this.radarCommandList.SetCommand(this.enderecoLabel, null);
			this.enderecoLabel.Location = new System.Drawing.Point(8, 116);
			this.enderecoLabel.Name = "enderecoLabel";
			this.enderecoLabel.Size = new System.Drawing.Size(80, 23);
			this.enderecoLabel.TabIndex = 9;
			this.enderecoLabel.Text = "Endereço:";
			this.enderecoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// enderecoTextBox
			// 
			this.enderecoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.enderecoTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.enderecoTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.enderecoTextBox, "Endereco.Logradouro");
			this.radarCommandList.SetCommand(this.enderecoTextBox, null);
			this.enderecoTextBox.Location = new System.Drawing.Point(94, 119);
			this.enderecoTextBox.MaxLength = 50;
			this.enderecoTextBox.Name = "enderecoTextBox";
			this.enderecoTextBox.Size = new System.Drawing.Size(298, 20);
			this.enderecoTextBox.TabIndex = 10;
			// 
			// numeroTextBox
			// 
			this.numeroTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.numeroTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.numeroTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.numeroTextBox, "Endereco.Numero");
			this.radarCommandList.SetCommand(this.numeroTextBox, null);
			this.numeroTextBox.Location = new System.Drawing.Point(457, 119);
			this.numeroTextBox.MaxLength = 6;
			this.numeroTextBox.Name = "numeroTextBox";
			this.numeroTextBox.Numerico = true;
			this.numeroTextBox.Size = new System.Drawing.Size(40, 20);
			this.numeroTextBox.TabIndex = 12;
			// 
			// numeroLabel
			// 
			this.numeroLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.numeroLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.numeroLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.numeroLabel, null);
			this.radarCommandList.SetCommand(this.numeroLabel, null);
			this.numeroLabel.Location = new System.Drawing.Point(404, 115);
			this.numeroLabel.Name = "numeroLabel";
			this.numeroLabel.Size = new System.Drawing.Size(58, 24);
			this.numeroLabel.TabIndex = 11;
			this.numeroLabel.Text = "Número:";
			this.numeroLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tipoInscricaoLabel
			// 
			this.formDataBinder.SetBindActions(this.tipoInscricaoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.tipoInscricaoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.tipoInscricaoLabel, null);
			this.radarCommandList.SetCommand(this.tipoInscricaoLabel, null);
			this.tipoInscricaoLabel.Location = new System.Drawing.Point(8, 90);
			this.tipoInscricaoLabel.Name = "tipoInscricaoLabel";
			this.tipoInscricaoLabel.Size = new System.Drawing.Size(80, 23);
			this.tipoInscricaoLabel.TabIndex = 5;
			this.tipoInscricaoLabel.Text = "Tipo Inscrição:";
			this.tipoInscricaoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// complementoLabel
			// 
			this.complementoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.complementoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.complementoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.complementoLabel, null);
			this.radarCommandList.SetCommand(this.complementoLabel, null);
			this.complementoLabel.Location = new System.Drawing.Point(522, 116);
			this.complementoLabel.Name = "complementoLabel";
			this.complementoLabel.Size = new System.Drawing.Size(86, 23);
			this.complementoLabel.TabIndex = 13;
			this.complementoLabel.Text = "Complemento:";
			this.complementoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// inscricaoLabel
			// 
			this.inscricaoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.inscricaoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.inscricaoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.inscricaoLabel, null);
			this.radarCommandList.SetCommand(this.inscricaoLabel, null);
			this.inscricaoLabel.Location = new System.Drawing.Point(225, 89);
			this.inscricaoLabel.Name = "inscricaoLabel";
			this.inscricaoLabel.Size = new System.Drawing.Size(65, 24);
			this.inscricaoLabel.TabIndex = 7;
			this.inscricaoLabel.Text = "Inscrição:";
			this.inscricaoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// codigoLabel
			// 
			this.formDataBinder.SetBindActions(this.codigoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.codigoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.codigoLabel, null);
			this.radarCommandList.SetCommand(this.codigoLabel, null);
			this.codigoLabel.Location = new System.Drawing.Point(10, 33);
			this.codigoLabel.Name = "codigoLabel";
			this.codigoLabel.Size = new System.Drawing.Size(80, 23);
			this.codigoLabel.TabIndex = 1;
			this.codigoLabel.Text = "Código:";
			this.codigoLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// codigoTextBox
			// 
			this.formDataBinder.SetBindActions(this.codigoTextBox, WK.Windows.Forms.DataBindActions.All);
			this.formDataBinder.SetBindFormat(this.codigoTextBox, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.codigoTextBox, "Codigo");
			this.radarCommandList.SetCommand(this.codigoTextBox, null);
			this.codigoTextBox.Location = new System.Drawing.Point(94, 36);
			this.codigoTextBox.MaxLength = 3;
			this.codigoTextBox.Name = "codigoTextBox";
			this.codigoTextBox.Numerico = true;
			this.codigoTextBox.ReadOnly = true;
			this.codigoTextBox.Size = new System.Drawing.Size(56, 20);
			this.codigoTextBox.TabIndex = 2;
			this.codigoTextBox.TabStop = false;
			// 
			// acaoLabel
			// 
			this.formDataBinder.SetBindActions(this.acaoLabel, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.acaoLabel, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.acaoLabel, null);
			this.radarCommandList.SetCommand(this.acaoLabel, null);
			this.acaoLabel.Location = new System.Drawing.Point(8, 8);
			this.acaoLabel.Name = "acaoLabel";
			this.acaoLabel.Size = new System.Drawing.Size(248, 16);
			this.acaoLabel.TabIndex = 0;
			this.acaoLabel.Text = "Inclusão";
			// 
			// cancelarButton
			// 
			this.cancelarButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.cancelarButton, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.cancelarButton, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.cancelarButton, null);
			this.cancelarButton.CausesValidation = false;
			this.radarCommandList.SetCommand(this.cancelarButton, null);
			this.cancelarButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelarButton.Location = new System.Drawing.Point(659, 278);
			this.cancelarButton.Name = "cancelarButton";
			this.cancelarButton.Size = new System.Drawing.Size(75, 23);
			this.cancelarButton.TabIndex = 36;
			this.cancelarButton.Text = "Cancelar";
			this.cancelarButton.Click += new System.EventHandler(this.OnSair);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.formDataBinder.SetBindActions(this.okButton, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this.okButton, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this.okButton, null);
			this.radarCommandList.SetCommand(this.okButton, null);
			this.okButton.Location = new System.Drawing.Point(578, 278);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 35;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.arquivoMenuItem,
																					 this.editarMenuItem,
																					 this.exibirMenuItem,
																					 this.ajudaMenuItem});
			// 
			// exibirConfigurarListaCommand
			// 
			this.exibirConfigurarListaCommand.Description = " ";
			this.exibirConfigurarListaCommand.UpdateOnly = false;
			// 
			// formValidator
			// 
			this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
																										this.requiredFieldValidator1,
																										this.requiredFieldValidator2});
			// 
			// requiredFieldValidator1
			// 
			this.requiredFieldValidator1.ControlToValidate = this.nomeTextBox;
			this.requiredFieldValidator1.CustomMessage = false;
			this.requiredFieldValidator1.Enabled = true;
			this.requiredFieldValidator1.ErrorMessage = "Campo \"Nome\" do responsável não informado.";
			// 
			// requiredFieldValidator2
			// 
			this.requiredFieldValidator2.ControlToValidate = this.inscricaoMascaraTextBox;
			this.requiredFieldValidator2.CustomMessage = false;
			this.requiredFieldValidator2.Enabled = true;
			this.requiredFieldValidator2.ErrorMessage = "Campo \"Inscrição\" do responsável não informado.";
			// 
			// dataPanel
			// 
			this.dataPanel.AutoScroll = true;
			this.dataPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataPanel.Controls.Add(this.contatoGroupBox);
			this.dataPanel.Controls.Add(this.descMunicipioLabel);
			this.dataPanel.Controls.Add(this.cidadeTextBox);
			this.dataPanel.Controls.Add(this.ramalTextBox);
			this.dataPanel.Controls.Add(this.ramalLabel);
			this.dataPanel.Controls.Add(this.foneFoneTextBox);
			this.dataPanel.Controls.Add(this.nomeTextBox);
			this.dataPanel.Controls.Add(this.nomeLabel);
			this.dataPanel.Controls.Add(this.inscricaoMascaraTextBox);
			this.dataPanel.Controls.Add(this.faxFoneTextBox);
			this.dataPanel.Controls.Add(this.faxDDDTextBox);
			this.dataPanel.Controls.Add(this.foneDDDTextBox);
			this.dataPanel.Controls.Add(this.telefoneLabel);
			this.dataPanel.Controls.Add(this.faxLabel);
			this.dataPanel.Controls.Add(this.cepTextBox);
			this.dataPanel.Controls.Add(this.cepLabel);
			this.dataPanel.Controls.Add(this.cidadeLabel);
			this.dataPanel.Controls.Add(this.bairroLabel);
			this.dataPanel.Controls.Add(this.bairroTextBox);
			this.dataPanel.Controls.Add(this.complementoTextBox);
			this.dataPanel.Controls.Add(this.enderecoLabel);
			this.dataPanel.Controls.Add(this.enderecoTextBox);
			this.dataPanel.Controls.Add(this.numeroTextBox);
			this.dataPanel.Controls.Add(this.numeroLabel);
			this.dataPanel.Controls.Add(this.tipoInscricaoComboBox);
			this.dataPanel.Controls.Add(this.tipoInscricaoLabel);
			this.dataPanel.Controls.Add(this.complementoLabel);
			this.dataPanel.Controls.Add(this.inscricaoLabel);
			this.dataPanel.Controls.Add(this.codigoLabel);
			this.dataPanel.Controls.Add(this.codigoTextBox);
			this.dataPanel.Controls.Add(this.acaoLabel);
			this.dataPanel.Controls.Add(this.cancelarButton);
			this.dataPanel.Controls.Add(this.okButton);
			this.dataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataPanel.Location = new System.Drawing.Point(0, 253);
			this.dataPanel.MinimumSize = new System.Drawing.Size(747, 266);
			this.dataPanel.Name = "dataPanel";
			this.dataPanel.Size = new System.Drawing.Size(747, 313);
			this.dataPanel.TabIndex = 4;
			// 
			// MainForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.formDataBinder.SetBindActions(this, WK.Windows.Forms.DataBindActions.VisualEdit);
			this.formDataBinder.SetBindFormat(this, WK.Windows.Forms.DataBindFormat.ReadWrite);
			this.formDataBinder.SetBindProperty(this, null);
			this.CancelButton = this.cancelarButton;
			this.ClientSize = new System.Drawing.Size(747, 588);
			this.radarCommandList.SetCommand(this, null);
			this.Controls.Add(this.dataPanel);
			this.Controls.Add(this.horzSplitter);
			this.Controls.Add(this.wkGrid);
			this.Controls.Add(this.radarToolBar);
			this.Controls.Add(this.radarStatusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(755, 550);
			this.Name = "MainForm";
			this.Text = "MainForm";
			((System.ComponentModel.ISupportInitialize)(this.wkGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radarCommandList)).EndInit();
			this.contatoGroupBox.ResumeLayout(false);
			this.contatoGroupBox.PerformLayout();
			this.dataPanel.ResumeLayout(false);
			this.dataPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Eventos do Formulario
		/// <summary>
		/// Ends the whole application, not just this form; it handles both the Sair menu item and
		/// the Cancelar button, which is also the form's CancelButton, so Esc leads here too.
		/// </summary>
		private void OnSair(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Método chamado quando o Editor recupera os Registros.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRecuperaRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			// Writes the values of the bound controls into the records the editor passes, before
			// it saves them.
			this.formDataBinder.Recupera(e.Registros);
		}

		/// <summary>
		/// Método chamado quando o Editor apresenta os Registros.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnMostraRegistros(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			// Fills the bound controls from the records the editor passes.
			this.formDataBinder.Mostra(e.Registros);

			// Logo após mostrar os registros, caso esteja em inclusão,
			// atualiza o código do responsável a ser incluido.
			if (Editor.EmInclusao)
			{
				// In inclusion mode no grid row stays selected, and the code box shows the next
				// free code instead of a loaded one.
				this.wkGrid.Selections.Clear();
				this.codigoTextBox.Text = this.ProximoCodigo().ToString();
				this.SetFocusInPrimeiroControle();
			}
		}

		/// <summary>
		/// Método chamado quando o Editor de Registros grava os Registros.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRegistrosGravados(object sender, WK.Windows.Forms.RegistroEventArgs e)
		{
			// After a save the fields are emptied and the code box gets the next free code.
			this.LimpaCampos();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Nothing is saved unless both required-field validators pass, covering the name and
			// the inscription number.
			if (formValidator.IsValid)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					// Order matters: Recupera pulls the control values into the records, Grava
					// saves them, and OnInclusao prepares the next new record.
					Editor.Recupera();
					Editor.Grava();
					Editor.OnInclusao();
				}
				catch (WK.OcorrenciaException)
				{
				}
				catch (WK.WKBizException exc)
				{
					throw exc;
				}
				finally
				{
					// Runs on every path, so the wait cursor never stays after a save attempt,
					// whether it succeeded or raised an exception.
					this.Cursor = Cursors.Arrow;
				}
			}
		}

		/// <summary>
		/// Returns the lowest code from 1 upward that no ResponsavelNovo in the editor's data
		/// source already uses. Example: with codes 0, 1, 2 and 4 in the list, 1 and 2 are found
		/// and 3 is not, so it returns 3. Each candidate scans the whole list, and 0 is returned
		/// only when every code from 1 to 65534 is taken.
		/// </summary>
		private ushort ProximoCodigo()
		{
			// A partir do 1 por que 0 é o primeiro responsável e
			// deve ser considerado como sendo o que irá resultar
			// da regra abaixo.
			for (ushort codigo = 1; codigo < ushort.MaxValue; codigo++)
			{
				bool achou = false;

				foreach (ResponsavelNovo responsavel in (Editor.DataSource as System.Collections.IList))
				{
					if (responsavel.Codigo == codigo)
					{
						achou = true;
						break;
					}
				}

				if (!achou) return codigo;
			}
			return 0;
		}

		/// <summary>
		/// Same reset as OnLimpar: back to inclusion mode with empty fields and a fresh code.
		/// </summary>
		private void OnEmpresaInicializada(object sender, WK.Radar.EmpresaEventArgs e)
		{
			Editor.OnInclusao();
			this.LimpaCampos();
		}

		private void OnLimpar(object sender, EventArgs e)
		{
			Editor.OnInclusao();
			this.LimpaCampos();
		}
		
		/// <summary>
		/// Resets every bound control by hand. The type combo is set to Nenhum, the birth date to
		/// DateTime.MinValue, and the code box to the next free code. The contact CPF box is set
		/// back to the all-zero masked text it starts with, which inscricaoMascaraTextBox_Leave
		/// treats as empty.
		/// </summary>
		public override void LimpaCampos()
		{
			cepTextBox.Text = string.Empty;
			inscricaoMascaraTextBox.Text = string.Empty;
			faxFoneTextBox.Text = string.Empty;
			faxDDDTextBox.Text = string.Empty;
			foneDDDTextBox.Text = string.Empty;
			bairroTextBox.Text = string.Empty;
			complementoTextBox.Text = string.Empty;
			enderecoTextBox.Text = string.Empty;
			numeroTextBox.Text = string.Empty;
			tipoInscricaoComboBox.TipoInscricaoSelecionada = WK.Radar.Objetos.TipoInscricao.Nenhum;
			cidadeTextBox.Text = string.Empty;
			contatoTextBox.Text = string.Empty;
			emailTextBox.Text = string.Empty;
			nomeTextBox.Text = string.Empty;
			foneFoneTextBox.Text = string.Empty;
			ramalTextBox.Text = string.Empty;
			codigoTextBox.Text = this.ProximoCodigo().ToString();
			dataNascimentoTextBox.Data = DateTime.MinValue;
			this.inscricaoContatoTextBox.Text = "000.000.000/00";
		}
		#endregion

		/// <summary>
		/// Rebuilds the submenu each time it is selected: removes the old items, lets the grid add
		/// its column configuration items, then registers the new items with the command list.
		/// </summary>
		private void exibirConfigurarListaMenuItem_Select(object sender, System.EventArgs e)
		{
			this.exibirConfigurarListaMenuItem.MenuItems.Clear();
			this.wkGrid.AdicionaMenuConfiguracao(exibirConfigurarListaMenuItem);
			radarCommandList.SetCommandsGrid(exibirConfigurarListaMenuItem.MenuItems);
		}

		private void tipoInscricaoComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Maps the selected combo position to an inscription format: 1 uses the CNPJ preset, 2
			// uses an explicit CEI mask, 3 uses the CPF preset, and any other position removes the
			// mask. This mapping depends on the order of the combo's items, so reordering them
			// changes which format applies.
			if (tipoInscricaoComboBox.SelectedIndex == 1)
			{
				inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Cnpj;
				inscricaoMascaraTextBox.MensagemErro = "CNPJ inválido.";
			}
			else if (tipoInscricaoComboBox.SelectedIndex == 2)
			{
				inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Outras;
				inscricaoMascaraTextBox.Mascara = "##.###.###.###-#";
				inscricaoMascaraTextBox.MensagemErro = "CEI inválido.";
			}
			else if (tipoInscricaoComboBox.SelectedIndex == 3)
			{
				inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Cpf;
				inscricaoMascaraTextBox.MensagemErro = "CPF inválido.";
			}
			else
			{
				inscricaoMascaraTextBox.MascaraPadrao = TipoMascaraPadrao.Outras;
				inscricaoMascaraTextBox.Mascara = "";
			}
		}

		private void inscricaoMascaraTextBox_Leave(object sender, System.EventArgs e)
		{
			// Copies the responsible's inscription into the contact CPF only while that box still
			// shows the all-zero text or is empty, and only when the type at position 3 is
			// selected. Example: type at position 3 and an inscription typed, with the contact box
			// showing the all-zero mask, so it is copied; if the contact box already holds a CPF,
			// it is left alone.
			if (this.inscricaoContatoTextBox.Text == "000.000.000/00" || 
				this.inscricaoContatoTextBox.Text == string.Empty)
			{
				if (this.tipoInscricaoComboBox.SelectedIndex == 3)
					this.inscricaoContatoTextBox.Text = this.inscricaoMascaraTextBox.Text;
			}
		}
	}
}
