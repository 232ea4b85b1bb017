// Stand-in do framework WK do fabricante (que não pode ser obtido): os controles de edição do
// Radar (máscaras com CPF e CNPJ, município e tipo de inscrição). Ver README.
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WK.Radar.Data;
using WK.Radar.Objetos;
using WK.Windows;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	public enum TipoMascaraPadrao
	{
		Outras,
		Cpf,
		Cnpj
	}

	public enum TipoDigito
	{
		/// <summary>
		/// Só dígitos, sem sinal.
		/// </summary>
		NaoNegativo
	}

	/// <summary>
	/// Formata os dígitos digitados com a Mascara ('#' é um dígito); TextoNaoFormatado tem só os dígitos.
	/// Com MascaraPadrao Cpf ou Cnpj confere os dígitos verificadores ao sair do campo.
	/// </summary>
	[DefaultBindingProperty("TextoNaoFormatado")]
	public class MascaraTextBox : WKTextBox
	{
		private string mascara = string.Empty;
		private TipoMascaraPadrao mascaraPadrao;

		public MascaraTextBox()
		{
			this.Numerico = true;
		}

		public string Mascara
		{
			get { return this.mascara; }
			set
			{
				this.mascara = value ?? string.Empty;
				this.TextoNaoFormatado = this.TextoNaoFormatado;
			}
		}

		/// <summary>
		/// Cpf e Cnpj trazem a sua máscara; Outras fica com a Mascara definida.
		/// </summary>
		public TipoMascaraPadrao MascaraPadrao
		{
			get { return this.mascaraPadrao; }
			set
			{
				this.mascaraPadrao = value;
				if (value == TipoMascaraPadrao.Cpf)
					this.Mascara = "###.###.###/##";
				else if (value == TipoMascaraPadrao.Cnpj)
					this.Mascara = "##.###.###/####-##";
			}
		}

		public string MensagemErro { get; set; }

		/// <summary>
		/// Ao sair do campo, completa com zeros à esquerda o número digitado em parte.
		/// </summary>
		public bool MostrarMascaraSempre { get; set; }

		public TipoDigito TipoDigito { get; set; }

		/// <summary>
		/// Um número só de zeros também é conferido (e recusado); sem isso ele passa.
		/// </summary>
		public bool ValidaZero { get; set; }

		public string TextoNaoFormatado
		{
			get
			{
				StringBuilder digitos = new StringBuilder();
				foreach (char c in this.Text)
				{
					if (char.IsDigit(c))
						digitos.Append(c);
				}
				int posicoes = this.mascara.Split('#').Length - 1;
				if (posicoes > 0 && digitos.Length > posicoes)
					digitos.Length = posicoes;
				return digitos.ToString();
			}
			set
			{
				this.Text = this.Formata(value ?? string.Empty);
			}
		}

		private string Formata(string digitos)
		{
			if (this.mascara.Length == 0)
				return digitos;
			StringBuilder texto = new StringBuilder();
			int digito = 0;
			foreach (char c in this.mascara)
			{
				if (digito == digitos.Length)
					break;
				texto.Append(c == '#' ? digitos[digito++] : c);
			}
			return texto.ToString();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			string formatado = this.Formata(this.TextoNaoFormatado);
			if (this.Text != formatado)
			{
				this.Text = formatado;
				this.SelectionStart = formatado.Length;
				return;
			}
			base.OnTextChanged(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			string digitos = this.TextoNaoFormatado;
			if (this.MostrarMascaraSempre && digitos.Length > 0)
				this.TextoNaoFormatado = digitos.PadLeft(this.mascara.Split('#').Length - 1, '0');
			base.OnLeave(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (!this.EhValido())
			{
				MessageBox.Show(this.MensagemErro, WinApp.Current != null ? WinApp.Current.Nome : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Confere os dígitos verificadores do CPF ou do CNPJ; campo vazio passa.
		/// </summary>
		private bool EhValido()
		{
			string numero = this.TextoNaoFormatado;
			if (this.mascaraPadrao == TipoMascaraPadrao.Outras || numero.Length == 0)
				return true;
			if (numero.Trim('0').Length == 0)
				return !this.ValidaZero;
			int tamanho = this.mascaraPadrao == TipoMascaraPadrao.Cpf ? 11 : 14;
			int pesoMaximo = this.mascaraPadrao == TipoMascaraPadrao.Cpf ? 11 : 9;
			if (numero.Length != tamanho)
				return false;
			string calculado = numero.Substring(0, tamanho - 2);
			calculado += DigitoModulo11(calculado, pesoMaximo);
			calculado += DigitoModulo11(calculado, pesoMaximo);
			return calculado == numero;
		}

		private static int DigitoModulo11(string numero, int pesoMaximo)
		{
			int soma = 0;
			int peso = 2;
			for (int i = numero.Length - 1; i >= 0; i--)
			{
				soma += (numero[i] - '0') * peso;
				peso = peso == pesoMaximo ? 2 : peso + 1;
			}
			int resto = soma % 11;
			return resto < 2 ? 0 : 11 - resto;
		}
	}

	/// <summary>
	/// Código do município; o DescricaoLabel mostra o seu nome, da lista municipios.xml da raiz dos dados.
	/// </summary>
	public class MunicipioTextBox : WKTextBox
	{
		public MunicipioTextBox()
		{
			this.Numerico = true;
		}

		public Label DescricaoLabel { get; set; }

		/// <summary>
		/// O aviso de município não cadastrado concorda com o gênero.
		/// </summary>
		public bool GeneroMasculino { get; set; }

		/// <summary>
		/// O município do código digitado, quando cadastrado.
		/// </summary>
		public object[] ObjetosSelecionados { get; set; }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Municipio municipio = null;
			if (this.Text.Length > 0)
				municipio = ArquivoXml.Le<Municipio>(Path.Combine(RadarInstalacao.DiretorioRaiz, "municipios.xml")).Find(m => m.Id.ToString() == this.Text);
			this.ObjetosSelecionados = municipio != null ? new object[] { municipio } : null;
			if (this.DescricaoLabel != null)
			{
				if (municipio != null)
					this.DescricaoLabel.Text = municipio.Nome + " - " + municipio.UF;
				else
					this.DescricaoLabel.Text = this.Text.Length == 0 ? string.Empty : (this.GeneroMasculino ? "Não cadastrado" : "Não cadastrada");
			}
		}
	}

	[DefaultBindingProperty("TipoInscricaoSelecionada")]
	public class TipoInscricaoComboBox : EnumComboBox
	{
		public TipoInscricaoComboBox()
			: base(typeof(TipoInscricao))
		{
		}

		public TipoInscricao TipoInscricaoSelecionada
		{
			get { return (TipoInscricao)this.ValorSelecionado; }
			set { this.ValorSelecionado = value; }
		}
	}
}
