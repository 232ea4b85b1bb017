// Stand-in do framework WK do fabricante (que não pode ser obtido): a lista dos registros de um
// editor, com as colunas configuráveis e a impressão. Ver README.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	public class WKGridColumn : ColumnHeader
	{
		private int defaultWidth;

		public WKGridColumn()
		{
			this.DefaultWidth = 100;
		}

		public int DefaultWidth
		{
			get { return this.defaultWidth; }
			set
			{
				this.defaultWidth = value;
				this.Width = value;
			}
		}

		/// <summary>
		/// Propriedade do registro mostrada na coluna.
		/// </summary>
		public string MappingName { get; set; }
	}

	/// <summary>
	/// Mostra o DataSource do Editor; escolher uma linha põe o editor em alteração com o seu registro.
	/// </summary>
	public class WKGrid : ListView, ISupportInitialize
	{
		private RegistroEditor editor;

		public WKGrid()
		{
			this.View = View.Details;
			this.FullRowSelect = true;
			this.MultiSelect = false;
			this.HideSelection = false;
		}

		public RegistroEditor Editor
		{
			get { return this.editor; }
			set
			{
				if (this.editor != null)
					this.editor.DataSourceAlterado -= this.OnDataSourceAlterado;
				this.editor = value;
				if (this.editor != null)
					this.editor.DataSourceAlterado += this.OnDataSourceAlterado;
			}
		}

		public SelectedListViewItemCollection Selections
		{
			get { return this.SelectedItems; }
		}

		private void OnDataSourceAlterado(object sender, EventArgs e)
		{
			this.Atualiza();
		}

		/// <summary>
		/// Lê de novo o DataSource do Editor.
		/// </summary>
		public void Atualiza()
		{
			this.BeginUpdate();
			this.Items.Clear();
			IEnumerable registros = this.editor != null ? this.editor.DataSource as IEnumerable : null;
			if (registros != null)
			{
				foreach (object registro in registros)
				{
					ListViewItem item = new ListViewItem(Texto(registro, (WKGridColumn)this.Columns[0]));
					item.Tag = registro;
					for (int coluna = 1; coluna < this.Columns.Count; coluna++)
						item.SubItems.Add(Texto(registro, (WKGridColumn)this.Columns[coluna]));
					this.Items.Add(item);
				}
			}
			this.EndUpdate();
		}

		private static string Texto(object registro, WKGridColumn coluna)
		{
			object valor = registro.GetType().GetProperty(coluna.MappingName).GetValue(registro, null);
			if (valor is Enum)
				return EnumHelper.GetDescricao((Enum)valor);
			return valor != null ? valor.ToString() : string.Empty;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (this.SelectedItems.Count == 1 && this.editor != null)
				this.editor.OnAlteracao(this.SelectedItems[0].Tag);
		}

		/// <summary>
		/// Um item por coluna, marcado quando ela aparece; clicar mostra ou esconde a coluna.
		/// </summary>
		public void AdicionaMenuConfiguracao(MenuItem menu)
		{
			foreach (WKGridColumn coluna in this.Columns)
			{
				WKGridColumn esta = coluna;
				MenuItem item = new MenuItem(coluna.Text, delegate { esta.Width = esta.Width > 0 ? 0 : esta.DefaultWidth; });
				item.Checked = coluna.Width > 0;
				menu.MenuItems.Add(item);
			}
		}

		/// <summary>
		/// Imprime as linhas da lista, com as colunas que aparecem, na impressora padrão.
		/// </summary>
		public void Imprime(string titulo)
		{
			PrintDocument documento = new PrintDocument();
			documento.DocumentName = titulo;
			Font fonte = new Font(FontFamily.GenericSansSerif, 9);
			int linha = -1;
			documento.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				// O mono desenha os centésimos de polegada da página como pontos (1/72 pol.).
				if (Type.GetType("Mono.Runtime") != null)
					e.Graphics.ScaleTransform(0.72f, 0.72f);
				float altura = fonte.GetHeight(e.Graphics) + 2;
				float y = e.MarginBounds.Top;
				for (; y + altura < e.MarginBounds.Bottom && linha < this.Items.Count; linha++, y += altura)
				{
					float x = e.MarginBounds.Left;
					foreach (WKGridColumn coluna in this.Columns)
					{
						if (coluna.Width == 0)
							continue;
						string texto = linha < 0 ? coluna.Text : this.Items[linha].SubItems[coluna.Index].Text;
						e.Graphics.DrawString(texto, fonte, Brushes.Black, x, y);
						x += coluna.Width;
					}
				}
				e.HasMorePages = linha < this.Items.Count;
			};
			using (fonte)
				documento.Print();
		}

		void ISupportInitialize.BeginInit()
		{
			this.BeginUpdate();
		}

		void ISupportInitialize.EndInit()
		{
			this.EndUpdate();
		}
	}
}
