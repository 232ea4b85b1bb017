// Stand-in do framework WK do fabricante (que não pode ser obtido): caixa que escolhe valores de
// um enumerado numa lista de marcar. Ver README.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Caixa só de leitura: um clique abre a lista dos valores de EnumType (pelas suas descrições; com Filtro,
	/// só os nomeados nele) e ela passa a mostrar os marcados, ou '(Nenhum)'.
	/// </summary>
	public class BaseCheckableTextBox : TextBox
	{
		private Type enumType;
		private string[] filtro = new string[0];
		private List<Enum> marcados = new List<Enum>();

		public Type EnumType
		{
			get { return this.enumType; }
			set
			{
				this.enumType = value;
				this.marcados.Clear();
				this.Mostra();
			}
		}

		public string[] Filtro
		{
			get { return this.filtro; }
			set { this.filtro = value ?? new string[0]; }
		}

		public Array SelectedEnumValues
		{
			get
			{
				Array valores = Array.CreateInstance(this.enumType, this.marcados.Count);
				for (int i = 0; i < this.marcados.Count; i++)
					valores.SetValue(this.marcados[i], i);
				return valores;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			this.AbreLista();
		}

		/// <summary>
		/// Abre a lista para marcar os valores; OK guarda os marcados.
		/// </summary>
		public void AbreLista()
		{
			if (this.enumType == null || !this.Enabled)
				return;
			List<Enum> valores = new List<Enum>();
			CheckedListBox lista = new CheckedListBox();
			lista.Dock = DockStyle.Fill;
			lista.CheckOnClick = true;
			foreach (Enum valor in Enum.GetValues(this.enumType))
			{
				if (this.filtro.Length > 0 && Array.IndexOf(this.filtro, valor.ToString()) < 0)
					continue;
				valores.Add(valor);
				lista.Items.Add(EnumHelper.GetDescricao(valor), this.marcados.Contains(valor));
			}
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Dock = DockStyle.Bottom;
			using (Form form = new Form())
			{
				form.Text = this.Name;
				form.StartPosition = FormStartPosition.CenterScreen;
				form.Controls.Add(lista);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				if (form.ShowDialog(this.FindForm()) != DialogResult.OK)
					return;
				this.marcados.Clear();
				foreach (int indice in lista.CheckedIndices)
					this.marcados.Add(valores[indice]);
			}
			this.Mostra();
		}

		private void Mostra()
		{
			List<string> descricoes = this.marcados.ConvertAll(valor => EnumHelper.GetDescricao(valor));
			this.Text = descricoes.Count == 0 ? "(Nenhum)" : string.Join(", ", descricoes.ToArray());
		}
	}
}
