// Stand-in do framework WK do fabricante (que não pode ser obtido): os controles de edição
// básicos do WK. Ver README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	public class WKTextBox : TextBox
	{
		/// <summary>
		/// Aceita só dígitos.
		/// </summary>
		public bool Numerico { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (this.Numerico && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}

	/// <summary>
	/// Data no formato dd/MM/aaaa; '00/00/0000' é DateTime.MinValue.
	/// </summary>
	[DefaultBindingProperty("Data")]
	public class DataTextBox : WKTextBox
	{
		private static readonly string[] formatos = { "dd/MM/yyyy", "ddMMyyyy" };

		public DateTime Data
		{
			get
			{
				DateTime data;
				return DateTime.TryParseExact(this.Text.Trim(), formatos, CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data : DateTime.MinValue;
			}
			set
			{
				this.Text = value == DateTime.MinValue ? "00/00/0000" : value.ToString(formatos[0], CultureInfo.InvariantCulture);
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			if (this.Data != DateTime.MinValue)
				this.Data = this.Data;
			base.OnLeave(e);
		}
	}

	/// <summary>
	/// Rótulo de uma linha que corta com reticências o texto que não cabe e o mostra inteiro como dica.
	/// </summary>
	public class WKToolTipLabel : Label
	{
		private ToolTip dica;

		public WKToolTipLabel(IContainer container)
		{
			this.dica = new ToolTip(container);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			this.dica.SetToolTip(this, this.Text);
			base.OnTextChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
		}
	}

	public class WKSplitter : Splitter
	{
	}

	/// <summary>
	/// Lista os valores de um enumerado pelas suas descrições, menos os descritos em Filtro.
	/// </summary>
	public class EnumComboBox : ComboBox
	{
		private Type tipo;
		private string[] filtro = new string[0];
		private List<Enum> valores = new List<Enum>();

		protected EnumComboBox(Type tipo)
		{
			this.tipo = tipo;
			this.Carrega();
		}

		public string[] Filtro
		{
			get { return this.filtro; }
			set
			{
				this.filtro = value ?? new string[0];
				this.Carrega();
			}
		}

		protected Enum ValorSelecionado
		{
			get { return this.SelectedIndex < 0 ? (Enum)Enum.ToObject(this.tipo, 0) : this.valores[this.SelectedIndex]; }
			set { this.SelectedIndex = this.valores.IndexOf(value); }
		}

		private void Carrega()
		{
			this.Items.Clear();
			this.valores.Clear();
			foreach (Enum valor in Enum.GetValues(this.tipo))
			{
				string descricao = EnumHelper.GetDescricao(valor);
				if (Array.IndexOf(this.filtro, descricao) < 0)
				{
					this.valores.Add(valor);
					this.Items.Add(descricao);
				}
			}
		}
	}

	/// <summary>
	/// Uma ação do programa, ligada a itens de menu, botões e rótulos.
	/// </summary>
	public class Command : Component
	{
		private string texto;
		private bool marcado;

		public Command()
		{
			this.Componentes = new List<object>();
		}

		public Command(IContainer container)
			: this()
		{
			container.Add(this);
		}

		/// <summary>
		/// Texto de ajuda mostrado na barra de status.
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Só atualiza os seus componentes; clicar neles não executa o comando.
		/// </summary>
		public bool UpdateOnly { get; set; }

		public event EventHandler CommandExecute;

		internal List<object> Componentes { get; private set; }

		/// <summary>
		/// Texto mostrado pelos controles ligados ao comando.
		/// </summary>
		public string Text
		{
			get { return this.texto; }
			set
			{
				this.texto = value;
				foreach (Control controle in this.Componentes.FindAll(c => c is Control))
					controle.Text = value;
			}
		}

		/// <summary>
		/// Marca dos itens de menu ligados ao comando.
		/// </summary>
		public bool Checked
		{
			get { return this.marcado; }
			set
			{
				this.marcado = value;
				foreach (MenuItem item in this.Componentes.FindAll(c => c is MenuItem))
					item.Checked = value;
			}
		}

		public void Executa()
		{
			if (!this.UpdateOnly && this.CommandExecute != null)
				this.CommandExecute(this, EventArgs.Empty);
		}
	}
}
