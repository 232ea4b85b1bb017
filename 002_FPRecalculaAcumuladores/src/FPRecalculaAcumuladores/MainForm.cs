/*
 * Runs one of the payroll recalculations for the chosen companies over a range of competências.
 * The user picks a mode with a radio button, the types to recalculate and the initial and final
 * competência. SelecionouTipo and MainForm_Load decide which selectors are enabled and which enum
 * names they offer. RecalculaButton_Click runs the custom validator first, then calls the matching
 * RecalculaDataService method once per company. The Boolean results are combined into one success
 * or failure message.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WK.Radar;
using WK.Radar.Data;
using WK.Radar.Folha;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Windows;
using WK.Windows.Forms;
using WK.Windows.Forms.Validators;
using System.Collections.Generic;

namespace FPRecalculaAcumuladores
{
	public class MainForm : WK.Radar.Windows.RadarDataForm
	{
		private System.ComponentModel.IContainer components;
		private Button RecalculaButton;
		private Label tipoAcumuladorLabel;
		private Label competenciaInicialLabel;
		private Label competenciaFinalLabel;
		private TipoFolhaComboBox tipoFolhaComboBox;
		private CompetenciaTextBox competenciaInicialTextBox;
		private CompetenciaTextBox competenciaFinalTextBox;
		private RadioButton acumuladoresRadioButton;
		private RadioButton folhaInfoRadioButton;
		private Label tipoFolhaLabel;
		private BaseCheckableTextBox acumuladoresCheckable;
		private EmpresasFiliaisTreeView empresasFiliaisTreeView;
		private RadioButton centroCustoRadioButton;
		private Label tipoInformacaoLabel;
		private FormValidator formValidator;
		private WK.Windows.Forms.Validators.CustomValidator customValidator;
        private BaseCheckableTextBox tipoInformacaoCheckBox;

		public MainForm()
		{
			InitializeComponent();

            // Set right after InitializeComponent so that acumuladoresCheckable offers
            // TipoAcumulador values; MainForm_Load later narrows the names it lists through
            // Filtro.
            acumuladoresCheckable.EnumType = typeof(TipoAcumulador);
        }

        private Competencia CompetenciaInicial
		{
			get { return this.competenciaInicialTextBox.Competencia; }
		}

		private Competencia CompetenciaFinal
		{
			get { return this.competenciaFinalTextBox.Competencia; }
		}

		private TipoFolha TipoFolha
		{
			get { return tipoFolhaComboBox.TipoFolhaSelecionado; }
		}

        /// <summary>
        /// Reads the same control as TiposInformacaoFolha, so it matches only while SelecionouTipo
        /// has set EnumType to TipoInformacao. ArrayList.ToArray(Type) needs every element to be of
        /// the requested type.
        /// </summary>
        private TipoInformacao[] TiposInformacao
        {
            get
            {
                ArrayList array = new ArrayList(this.tipoInformacaoCheckBox.SelectedEnumValues);
                return (TipoInformacao[])array.ToArray(typeof(TipoInformacao));
            }
        }

        /// <summary>
        /// Counterpart of TiposInformacao, valid while tipoInformacaoCheckBox holds
        /// TipoInformacaoFolha values (the folha info mode).
        /// </summary>
        private TipoInformacaoFolha[] TiposInformacaoFolha
        {
            get
            {
                ArrayList array = new ArrayList(this.tipoInformacaoCheckBox.SelectedEnumValues);
                return (TipoInformacaoFolha[])array.ToArray(typeof(TipoInformacaoFolha));
            }
        }

		/// <summary>
		/// Copies the checked enum values into a typed array; with nothing checked it returns an
		/// empty array.
		/// </summary>
		private TipoAcumulador[] TiposAcumulador
		{
			get
			{
				ArrayList array = new ArrayList( acumuladoresCheckable.SelectedEnumValues );
				return (TipoAcumulador[])array.ToArray(typeof(TipoAcumulador));
			}
		}

		private void RecalculaButton_Click( object sender, EventArgs e )
		{

			// IsValid runs customValidator_CustomValidation, so nothing below happens until the
			// mode's required fields are filled.
			if (this.formValidator.IsValid)
			{
				bool processado = false;

				// The same wait form is handed to every service call and is closed in the finally
				// block.
				WaitForm wait = new WaitForm( this );

				try
				{
					this.Cursor = Cursors.WaitCursor;

					WK.Radar.AbreEmpresaResult[] empresas = this.empresasFiliaisTreeView.GetEmpresasMarcadas();

					// With no company checked in the tree, the open company is used, so the loop
					// always runs at least once.
					if (empresas.Length == 0)
						empresas = new AbreEmpresaResult[]{RadarInstance.EmpresaAtual};

					RecalculaDataService recalculaService = new RecalculaDataService();

					// The competência and type properties are read again on each pass, so every
					// company gets the same range and types.
					foreach ( AbreEmpresaResult empresa in empresas )
					{
						if (this.acumuladoresRadioButton.Checked)
						{
							// The |= keeps processado true once any call returns true; for results
							// false, true, false it ends true.
							processado |= recalculaService.RecalculaAcumuladores(empresa, this.CompetenciaInicial, this.CompetenciaFinal, this.TiposAcumulador, wait);
						}

						if (this.folhaInfoRadioButton.Checked)
						{
							processado |= recalculaService.RecalculaFolhaInfo(empresa, this.CompetenciaInicial, this.CompetenciaFinal, this.TipoFolha, wait);
						}

						if (this.centroCustoRadioButton.Checked)
						{
							// The payroll properties are read per company because
							// EfetuarRateioCentroCusto can differ between companies.
							FilialFolhaBiz filialFolhaService = new FilialFolhaBiz(empresa);
                            var propriedades = filialFolhaService.LePropriedadesFolha();
                            var continuar = propriedades.EfetuarRateioCentroCusto;
                            // If rateio by cost center is not enabled, the user is asked for this
                            // company alone; answering No skips only this company.
                            if (!continuar)
                            {
                                continuar = System.Windows.Forms.MessageBox.Show(
                                    string.Format("A empresa '{0}' não está definida para efetuar\nrateio por Centro de Custo. Deseja continuar?", empresa.Empresa),
                                    "Centro de Custo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                            }
                            
                            if (continuar)
                                processado |= recalculaService.RecalculaCentroCusto(empresa,
                                    this.CompetenciaInicial, this.CompetenciaFinal, this.TiposInformacao, wait);
						}
					}
				}

				finally
				{
					// Runs even if a service call throws, so the wait form closes and the cursor
					// comes back. In that case the result message below is not shown.
					wait.Close();
					this.Cursor = Cursors.Default;
				}
				
                // Success is reported if at least one call returned true, even when others
                // returned false.
                if (processado)
                {
                    this.MessageBox("Processamento efetuado com sucesso.", MessageBoxIcon.Asterisk);
                }
                else
                {
                    this.MessageBox("O processamento não foi efetuado.", MessageBoxIcon.Exclamation);
                }
			}
		}

		/// <summary>
		/// Wired to the Click events of two radio buttons and the CheckedChanged of the cost center
		/// button. It enables only the selectors the checked mode uses.
		/// </summary>
		private void SelecionouTipo(object sender, EventArgs e)
		{
			this.acumuladoresCheckable.Enabled = this.acumuladoresRadioButton.Checked ;
			this.tipoFolhaComboBox.Enabled = this.folhaInfoRadioButton.Checked ;

            // The information-type box serves both cost center and folha info modes; its enum type
            // is swapped below to match.
            this.tipoInformacaoCheckBox.Enabled = (this.centroCustoRadioButton.Checked || this.folhaInfoRadioButton.Checked);
            if (this.folhaInfoRadioButton.Checked)
            {
                // Names that become the Filtro of tipoInformacaoCheckBox in folha info mode. The
                // last four are given by numeric value rather than by member name.
                string[] filtro = new string[]
                {
                    TipoInformacaoFolha.CapitalSocial.ToString(),
                    TipoInformacaoFolha.Cadin.ToString(),
                    TipoInformacaoFolha.Cbo2002.ToString(),
                    TipoInformacaoFolha.Cfop.ToString(),
                    TipoInformacaoFolha.CNPJ.ToString(),
                    TipoInformacaoFolha.ContaContabil.ToString(),
                    TipoInformacaoFolha.DadosGPS.ToString(),
                    TipoInformacaoFolha.DadosPIS.ToString(),
                    TipoInformacaoFolha.EntidadeFolha.ToString(),
                    TipoInformacaoFolha.EntidadeFP.ToString(),
                    TipoInformacaoFolha.Aviso.ToString(),
                    TipoInformacaoFolha.EquiparacaoSalarial.ToString(),
                    TipoInformacaoFolha.DatasDesligamento.ToString(),
                    TipoInformacaoFolha.Dependente.ToString(),
                    TipoInformacaoFolha.DirfPensao.ToString(),
                    TipoInformacaoFolha.EmpregadoDireito.ToString(),
                    TipoInformacaoFolha.ExperienciaBem.ToString(),
                    TipoInformacaoFolha.FatorRh.ToString(),
                    TipoInformacaoFolha.JornadaEmpregado.ToString(),
                    TipoInformacaoFolha.JornadaComplementar.ToString(),
                    TipoInformacaoFolha.LancamentoSerie.ToString(),
                    TipoInformacaoFolha.Periodo.ToString(),
                    TipoInformacaoFolha.FeriasIndividual.ToString(),
                    TipoInformacaoFolha.Saldo12x36.ToString(),
                    TipoInformacaoFolha.SalarioMinimo.ToString(),
                    TipoInformacaoFolha.Seguranca.ToString(),
                    TipoInformacaoFolha.SubstituicaoSalarial.ToString(),
                    TipoInformacaoFolha.FeriasCLT.ToString(),
                    TipoInformacaoFolha.Cessao.ToString(),
                    TipoInformacaoFolha.Atividade.ToString(),
                    TipoInformacaoFolha.ParametroIRRFManual.ToString(),
                    TipoInformacaoFolha.ParametroINSSManual.ToString(),
                    TipoInformacaoFolha.EventosEsporadicos.ToString(),
                    TipoInformacaoFolha.Afastamento.ToString(),
                    ((TipoInformacaoFolha)35).ToString(),
                    ((TipoInformacaoFolha)36).ToString(),
                    ((TipoInformacaoFolha)37).ToString(),
                    ((TipoInformacaoFolha)38).ToString()
                };

                this.tipoInformacaoCheckBox.Filtro = filtro;
                // Changing EnumType is what makes TiposInformacao or TiposInformacaoFolha the
                // property whose cast matches the selected values.
                this.tipoInformacaoCheckBox.EnumType = typeof(TipoInformacaoFolha);
            }
            else
            {
                this.tipoInformacaoCheckBox.EnumType = typeof(TipoInformacao);
            }
            
            // Sets the box back to the same "(Nenhum)" text that MainForm_Load shows at start,
            // after its enum type may have changed.
            this.tipoInformacaoCheckBox.Text = "(Nenhum)";

            
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// Starts from every TipoAcumulador name and keeps all but the five listed below, in
			// the enum's own order.
			List<string> filtro = new List<string>(Enum.GetNames(typeof(TipoAcumulador)));

			List<string> novo = new List<string>();

			List<string> filtroRemoveAcumulador = new List<string>( new string[]
				{
					TipoAcumulador.DataUltimoFechamento.ToString(),
					TipoAcumulador.RateioCentroCustoOK.ToString(),
					TipoAcumulador.PodeFazerRateioDepartamento.ToString(),
					TipoAcumulador.PodeFazerRateioPacote.ToString(),
					TipoAcumulador.QtdeDiasSaldoCompetencia.ToString()
				});

				
			foreach( string nome in filtro )
			{
				if (!filtroRemoveAcumulador.Contains( nome ))
				{
					novo.Add( nome );
				}
			}

			// The kept names are passed as the filter of the accumulator selector, and its text
			// starts as "(Nenhum)".
			acumuladoresCheckable.Filtro = novo.ToArray();
			acumuladoresCheckable.Text = "(Nenhum)";
            this.tipoInformacaoCheckBox.Text = "(Nenhum)";
		}

		/// <summary>
		/// Checks are made in order and stop at the first failure. ControlToValidate is pointed at
		/// the failing control so the error is shown against it. A type selection is required only
		/// in the accumulator and cost center modes.
		/// </summary>
		private void customValidator_CustomValidation( object sender, WK.Windows.Forms.Validators.CustomValidationEventArgs e )
		{
			if (this.acumuladoresRadioButton.Checked && this.acumuladoresCheckable.SelectedEnumValues.Length == 0)
			{
				e.IsValid = false;
				e.ErrorMessage = "Campo tipo acumulador deve ser informado.";
				this.customValidator.ControlToValidate = this.acumuladoresCheckable;
				return;
			}

            if (this.centroCustoRadioButton.Checked && this.tipoInformacaoCheckBox.SelectedEnumValues.Length == 0)
            {
                e.IsValid = false;
                e.ErrorMessage = "Campo tipo informação deve ser informado.";
                this.customValidator.ControlToValidate = this.tipoInformacaoCheckBox;
                return;
            }

			// Competencia.MinValue means no competência was typed, which is how the designer's
			// "00/0000" text reads. The check is skipped while the box is disabled.
			if (this.competenciaInicialTextBox.Enabled && this.competenciaInicialTextBox.Competencia == Competencia.MinValue)
			{
				e.IsValid = false;
				e.ErrorMessage = "Campo competência inicial deve ser informada.";
				this.customValidator.ControlToValidate = this.competenciaInicialTextBox;
				return;
			}

			if (this.competenciaFinalTextBox.Enabled && this.competenciaFinalTextBox.Competencia == Competencia.MinValue)
			{
				e.IsValid = false;
				e.ErrorMessage = "Campo competência final deve ser informada.";
				this.customValidator.ControlToValidate = this.competenciaFinalTextBox;
				return;
			}
		}

		/// <summary>
		/// Disposes the designer's component container, then lets the base form release its own
		/// resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.RecalculaButton = new System.Windows.Forms.Button();
            this.tipoAcumuladorLabel = new System.Windows.Forms.Label();
            this.competenciaInicialLabel = new System.Windows.Forms.Label();
            this.competenciaFinalLabel = new System.Windows.Forms.Label();
            this.acumuladoresRadioButton = new System.Windows.Forms.RadioButton();
            this.folhaInfoRadioButton = new System.Windows.Forms.RadioButton();
            this.tipoFolhaLabel = new System.Windows.Forms.Label();
            this.acumuladoresCheckable = new WK.Windows.Forms.BaseCheckableTextBox();
            this.empresasFiliaisTreeView = new WK.Radar.Windows.EmpresasFiliaisTreeView();
            this.centroCustoRadioButton = new System.Windows.Forms.RadioButton();
            this.tipoInformacaoLabel = new System.Windows.Forms.Label();
            this.tipoInformacaoCheckBox = new WK.Windows.Forms.BaseCheckableTextBox();
            this.formValidator = new WK.Windows.Forms.Validators.FormValidator();
            this.customValidator = new WK.Windows.Forms.Validators.CustomValidator();
            this.competenciaFinalTextBox = new WK.Radar.Folha.Windows.CompetenciaTextBox();
            this.competenciaInicialTextBox = new WK.Radar.Folha.Windows.CompetenciaTextBox();
            this.tipoFolhaComboBox = new WK.Radar.Folha.Windows.TipoFolhaComboBox();
            this.SuspendLayout();
            // 
            // RecalculaButton
            // 
            this.RecalculaButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RecalculaButton.Location = new System.Drawing.Point(129, 335);
            this.RecalculaButton.Name = "RecalculaButton";
            this.RecalculaButton.Size = new System.Drawing.Size(99, 23);
            this.RecalculaButton.TabIndex = 17;
            this.RecalculaButton.Text = "Recalcula";
            this.RecalculaButton.UseVisualStyleBackColor = true;
            this.RecalculaButton.Click += new System.EventHandler(this.RecalculaButton_Click);
            // 
            // tipoAcumuladorLabel
            // 
            this.tipoAcumuladorLabel.AutoSize = true;
            this.tipoAcumuladorLabel.Location = new System.Drawing.Point(13, 48);
            this.tipoAcumuladorLabel.Name = "tipoAcumuladorLabel";
            this.tipoAcumuladorLabel.Size = new System.Drawing.Size(89, 13);
            this.tipoAcumuladorLabel.TabIndex = 4;
            this.tipoAcumuladorLabel.Text = "Tipo acumulador:";
            // 
            // competenciaInicialLabel
            // 
            this.competenciaInicialLabel.AutoSize = true;
            this.competenciaInicialLabel.Location = new System.Drawing.Point(13, 99);
            this.competenciaInicialLabel.Name = "competenciaInicialLabel";
            this.competenciaInicialLabel.Size = new System.Drawing.Size(101, 13);
            this.competenciaInicialLabel.TabIndex = 12;
            this.competenciaInicialLabel.Text = "Competência inicial:";
            // 
            // competenciaFinalLabel
            // 
            this.competenciaFinalLabel.AutoSize = true;
            this.competenciaFinalLabel.Location = new System.Drawing.Point(13, 123);
            this.competenciaFinalLabel.Name = "competenciaFinalLabel";
            this.competenciaFinalLabel.Size = new System.Drawing.Size(94, 13);
            this.competenciaFinalLabel.TabIndex = 14;
            this.competenciaFinalLabel.Text = "Competência final:";
            // 
            // acumuladoresRadioButton
            // 
            this.acumuladoresRadioButton.Checked = true;
            this.acumuladoresRadioButton.Location = new System.Drawing.Point(51, 12);
            this.acumuladoresRadioButton.Name = "acumuladoresRadioButton";
            this.acumuladoresRadioButton.Size = new System.Drawing.Size(105, 17);
            this.acumuladoresRadioButton.TabIndex = 0;
            this.acumuladoresRadioButton.TabStop = true;
            this.acumuladoresRadioButton.Text = "Acumuladores";
            this.acumuladoresRadioButton.UseVisualStyleBackColor = true;
            this.acumuladoresRadioButton.Click += new System.EventHandler(this.SelecionouTipo);
            // 
            // folhaInfoRadioButton
            // 
            this.folhaInfoRadioButton.Enabled = false;
            this.folhaInfoRadioButton.Location = new System.Drawing.Point(119, 12);
            this.folhaInfoRadioButton.Name = "folhaInfoRadioButton";
            this.folhaInfoRadioButton.Size = new System.Drawing.Size(125, 17);
            this.folhaInfoRadioButton.TabIndex = 1;
            this.folhaInfoRadioButton.Text = "Informações Folha";
            this.folhaInfoRadioButton.UseVisualStyleBackColor = true;
            this.folhaInfoRadioButton.Visible = false;
            this.folhaInfoRadioButton.Click += new System.EventHandler(this.SelecionouTipo);
            // 
            // tipoFolhaLabel
            // 
            this.tipoFolhaLabel.AutoSize = true;
            this.tipoFolhaLabel.Location = new System.Drawing.Point(13, 72);
            this.tipoFolhaLabel.Name = "tipoFolhaLabel";
            this.tipoFolhaLabel.Size = new System.Drawing.Size(57, 13);
            this.tipoFolhaLabel.TabIndex = 5;
            this.tipoFolhaLabel.Text = "Tipo folha:";
            this.tipoFolhaLabel.Visible = false;
            // 
            // acumuladoresCheckable
            // 
            this.acumuladoresCheckable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.acumuladoresCheckable.BackColor = System.Drawing.SystemColors.Window;
            this.acumuladoresCheckable.Location = new System.Drawing.Point(140, 40);
            this.acumuladoresCheckable.Name = "acumuladoresCheckable";
            this.acumuladoresCheckable.ReadOnly = true;
            this.acumuladoresCheckable.Size = new System.Drawing.Size(204, 20);
            this.acumuladoresCheckable.TabIndex = 5;
            // 
            // empresasFiliaisTreeView
            // 
            this.empresasFiliaisTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.empresasFiliaisTreeView.CheckBoxes = true;
            this.empresasFiliaisTreeView.EmpresaSelecionada = null;
            this.empresasFiliaisTreeView.EmpresasEspecificas = null;
            this.empresasFiliaisTreeView.ExibirContextMenuDemitidos = false;
            this.empresasFiliaisTreeView.FilialSelecionada = null;
            this.empresasFiliaisTreeView.HideSelection = false;
            this.empresasFiliaisTreeView.ImageIndex = 0;
            this.empresasFiliaisTreeView.Location = new System.Drawing.Point(12, 141);
            this.empresasFiliaisTreeView.MostrarSomenteFiliaisEmpresasEspecificas = false;
            this.empresasFiliaisTreeView.Name = "empresasFiliaisTreeView";
            this.empresasFiliaisTreeView.OcultarFiliais = true;
            this.empresasFiliaisTreeView.SelectedImageIndex = 0;
            this.empresasFiliaisTreeView.Size = new System.Drawing.Size(331, 186);
            this.empresasFiliaisTreeView.TabIndex = 16;
            this.empresasFiliaisTreeView.Text = "Empresa";
            // 
            // centroCustoRadioButton
            // 
            this.centroCustoRadioButton.Location = new System.Drawing.Point(188, 12);
            this.centroCustoRadioButton.Name = "centroCustoRadioButton";
            this.centroCustoRadioButton.Size = new System.Drawing.Size(115, 17);
            this.centroCustoRadioButton.TabIndex = 2;
            this.centroCustoRadioButton.Text = "Centro de Custo";
            this.centroCustoRadioButton.UseVisualStyleBackColor = true;
            this.centroCustoRadioButton.CheckedChanged += new System.EventHandler(this.SelecionouTipo);
            // 
            // tipoInformacaoLabel
            // 
            this.tipoInformacaoLabel.AutoSize = true;
            this.tipoInformacaoLabel.Location = new System.Drawing.Point(13, 72);
            this.tipoInformacaoLabel.Name = "tipoInformacaoLabel";
            this.tipoInformacaoLabel.Size = new System.Drawing.Size(86, 13);
            this.tipoInformacaoLabel.TabIndex = 6;
            this.tipoInformacaoLabel.Text = "Tipo informação:";
            // 
            // tipoInformacaoCheckBox
            // 
            this.tipoInformacaoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoInformacaoCheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.tipoInformacaoCheckBox.Enabled = false;
            this.tipoInformacaoCheckBox.Filtro = new string[0];
            this.tipoInformacaoCheckBox.Location = new System.Drawing.Point(140, 64);
            this.tipoInformacaoCheckBox.Name = "tipoInformacaoCheckBox";
            this.tipoInformacaoCheckBox.ReadOnly = true;
            this.tipoInformacaoCheckBox.Size = new System.Drawing.Size(204, 20);
            this.tipoInformacaoCheckBox.TabIndex = 7;
            // 
            // formValidator
            // 
            this.formValidator.Validators.AddRange(new WK.Windows.Forms.Validators.BaseValidator[] {
            this.customValidator});
            // 
            // customValidator
            // 
            this.customValidator.ControlToValidate = null;
            this.customValidator.CustomMessage = false;
            this.customValidator.Enabled = true;
            this.customValidator.ErrorMessage = null;
            this.customValidator.CustomValidation += new WK.Windows.Forms.Validators.CustomValidationEventHandler(this.customValidator_CustomValidation);
            // 
            // competenciaFinalTextBox
            // 
            this.competenciaFinalTextBox.Location = new System.Drawing.Point(140, 115);
            this.competenciaFinalTextBox.Name = "competenciaFinalTextBox";
            this.competenciaFinalTextBox.Size = new System.Drawing.Size(70, 20);
            this.competenciaFinalTextBox.TabIndex = 15;
            this.competenciaFinalTextBox.Text = "00/0000";
            // 
            // competenciaInicialTextBox
            // 
            this.competenciaInicialTextBox.Location = new System.Drawing.Point(140, 91);
            this.competenciaInicialTextBox.Name = "competenciaInicialTextBox";
            this.competenciaInicialTextBox.Size = new System.Drawing.Size(70, 20);
            this.competenciaInicialTextBox.TabIndex = 13;
            this.competenciaInicialTextBox.Text = "00/0000";
            // 
            // tipoFolhaComboBox
            // 
            this.tipoFolhaComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tipoFolhaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tipoFolhaComboBox.Enabled = false;
            this.tipoFolhaComboBox.ExibirApenasDefiniveis = false;
            this.tipoFolhaComboBox.Filtro = new string[0];
            this.tipoFolhaComboBox.Location = new System.Drawing.Point(140, 64);
            this.tipoFolhaComboBox.Name = "tipoFolhaComboBox";
            this.tipoFolhaComboBox.Size = new System.Drawing.Size(204, 21);
            this.tipoFolhaComboBox.TabIndex = 6;
            this.tipoFolhaComboBox.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 362);
            this.Controls.Add(this.tipoInformacaoLabel);
            this.Controls.Add(this.tipoInformacaoCheckBox);
            this.Controls.Add(this.centroCustoRadioButton);
            this.Controls.Add(this.empresasFiliaisTreeView);
            this.Controls.Add(this.tipoFolhaLabel);
            this.Controls.Add(this.folhaInfoRadioButton);
            this.Controls.Add(this.acumuladoresRadioButton);
            this.Controls.Add(this.competenciaFinalTextBox);
            this.Controls.Add(this.competenciaInicialTextBox);
            this.Controls.Add(this.tipoFolhaComboBox);
            this.Controls.Add(this.competenciaFinalLabel);
            this.Controls.Add(this.competenciaInicialLabel);
            this.Controls.Add(this.tipoAcumuladorLabel);
            this.Controls.Add(this.RecalculaButton);
            this.Controls.Add(this.acumuladoresCheckable);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(363, 154);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
