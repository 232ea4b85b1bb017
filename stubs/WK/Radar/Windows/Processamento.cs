// Stand-in do framework WK do fabricante (que não pode ser obtido): a árvore das empresas e a
// janela de espera de um processamento. Ver README.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WK.Windows;

namespace WK.Radar.Windows
{
	/// <summary>
	/// As empresas de empresas.xml, para marcar. O stand-in não tem filiais: as propriedades de filiais só são guardadas.
	/// </summary>
	public class EmpresasFiliaisTreeView : TreeView
	{
		/// <summary>
		/// Só estes códigos de empresa; null é todas.
		/// </summary>
		public int[] EmpresasEspecificas { get; set; }
		public bool ExibirContextMenuDemitidos { get; set; }
		public object FilialSelecionada { get; set; }
		public bool MostrarSomenteFiliaisEmpresasEspecificas { get; set; }
		public bool OcultarFiliais { get; set; }

		public AbreEmpresaResult EmpresaSelecionada
		{
			get { return this.SelectedNode != null ? (AbreEmpresaResult)this.SelectedNode.Tag : null; }
			set
			{
				foreach (TreeNode no in this.Nodes)
				{
					if (no.Tag == value)
						this.SelectedNode = no;
				}
			}
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			this.Nodes.Clear();
			foreach (AbreEmpresaResult empresa in RadarInstalacao.GetEmpresas())
			{
				if (this.EmpresasEspecificas != null && System.Array.IndexOf(this.EmpresasEspecificas, empresa.Empresa) < 0)
					continue;
				TreeNode no = new TreeNode(empresa.ToString());
				no.Tag = empresa;
				this.Nodes.Add(no);
			}
		}

		public AbreEmpresaResult[] GetEmpresasMarcadas()
		{
			List<AbreEmpresaResult> marcadas = new List<AbreEmpresaResult>();
			foreach (TreeNode no in this.Nodes)
			{
				if (no.Checked)
					marcadas.Add((AbreEmpresaResult)no.Tag);
			}
			return marcadas.ToArray();
		}
	}

	/// <summary>
	/// Janela que mostra o passo de um processamento enquanto ele roda.
	/// </summary>
	public class WaitForm : Form
	{
		private Label descricao = new Label();

		public WaitForm(Form dono)
		{
			this.descricao.Dock = DockStyle.Fill;
			this.descricao.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(this.descricao);
			this.Text = WinApp.Current != null ? WinApp.Current.Nome : string.Empty;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ControlBox = false;
			this.ClientSize = new Size(360, 60);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Show(dono);
			this.Refresh();
		}

		public string Description
		{
			get { return this.descricao.Text; }
			set
			{
				this.descricao.Text = value;
				this.descricao.Refresh();
			}
		}

		/// <summary>
		/// O aviso de progresso de um processamento mostra o seu passo aqui.
		/// </summary>
		public RemoteEventHandler GetRemoteEventHandler()
		{
			return delegate(object sender, string descricao) { this.Description = descricao; };
		}
	}
}
