// Stand-in do framework WK do fabricante (que não pode ser obtido): o início de um programa
// do Radar e o diálogo 'Abrir Empresa'. Ver README.
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WK.Windows;

namespace WK.Radar.Windows
{
	public class RadarWinApp : WinApp
	{
		/// <summary>
		/// Cria o formulário, abre a empresa de RADAR_EMPRESA (ou a escolhida no diálogo 'Abrir Empresa') e o executa.
		/// </summary>
		public void Run(Type tipoFormulario)
		{
			Form form = (Form)Activator.CreateInstance(tipoFormulario);
			form.Text = string.IsNullOrEmpty(this.Titulo) ? this.Nome : this.Titulo;

			AbreEmpresaResult empresa = null;
			string codigo = Environment.GetEnvironmentVariable("RADAR_EMPRESA");
			foreach (AbreEmpresaResult cadastrada in RadarInstalacao.GetEmpresas())
			{
				if (cadastrada.Empresa.ToString() == codigo)
					empresa = cadastrada;
			}
			if (empresa == null)
				empresa = AbrirEmpresaForm.Escolhe(null);
			if (empresa == null)
			{
				form.Dispose();
				return;
			}

			RadarInstance.AbreEmpresa(empresa);
			Application.ThreadException += this.MostraMensagem;
			try
			{
				Application.Run(form);
			}
			finally
			{
				Application.ThreadException -= this.MostraMensagem;
				RadarInstance.Finaliza();
			}
		}

		/// <summary>
		/// A mensagem de um WKBizException que chega ao laço de mensagens é mostrada e o programa segue;
		/// as outras exceções o encerram.
		/// </summary>
		private void MostraMensagem(object sender, ThreadExceptionEventArgs e)
		{
			if (!(e.Exception is WKBizException))
				ExceptionDispatchInfo.Capture(e.Exception).Throw();
			MessageBox.Show(e.Exception.Message, this.Nome, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}

	/// <summary>
	/// Lista as empresas de empresas.xml para escolher a que será aberta.
	/// </summary>
	internal class AbrirEmpresaForm : Form
	{
		private ListBox empresasListBox = new ListBox();

		private AbrirEmpresaForm()
		{
			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.DialogResult = DialogResult.OK;
			okButton.Dock = DockStyle.Bottom;
			Button cancelarButton = new Button();
			cancelarButton.Text = "Cancelar";
			cancelarButton.DialogResult = DialogResult.Cancel;
			cancelarButton.Dock = DockStyle.Bottom;

			this.empresasListBox.Dock = DockStyle.Fill;
			this.empresasListBox.Items.AddRange(RadarInstalacao.GetEmpresas());
			if (this.empresasListBox.Items.Count > 0)
				this.empresasListBox.SelectedIndex = 0;
			this.empresasListBox.DoubleClick += delegate { okButton.PerformClick(); };

			this.Text = "Abrir Empresa";
			this.ClientSize = new System.Drawing.Size(300, 220);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Controls.Add(this.empresasListBox);
			this.Controls.Add(okButton);
			this.Controls.Add(cancelarButton);
			this.AcceptButton = okButton;
			this.CancelButton = cancelarButton;
		}

		public static AbreEmpresaResult Escolhe(IWin32Window dono)
		{
			using (AbrirEmpresaForm form = new AbrirEmpresaForm())
			{
				if (form.ShowDialog(dono) != DialogResult.OK)
					return null;
				return form.empresasListBox.SelectedItem as AbreEmpresaResult;
			}
		}
	}
}
