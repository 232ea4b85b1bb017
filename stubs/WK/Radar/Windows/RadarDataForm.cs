// Stand-in do framework WK do fabricante (que não pode ser obtido): o formulário base dos
// programas do Radar e o editor de registros ligado à empresa aberta. Ver README.
using System;
using System.Windows.Forms;
using WK.Windows.Forms;

namespace WK.Radar.Windows
{
	public class RadarDataForm : Form
	{
		public RegistroEditor Editor { get; set; }

		/// <summary>
		/// Esvazia as caixas de texto do formulário.
		/// </summary>
		public virtual void LimpaCampos()
		{
			LimpaCampos(this.Controls);
		}

		private static void LimpaCampos(Control.ControlCollection controles)
		{
			foreach (Control controle in controles)
			{
				if (controle is TextBoxBase)
					controle.Text = string.Empty;
				LimpaCampos(controle.Controls);
			}
		}

		/// <summary>
		/// Põe o foco no primeiro controle da ordem de tabulação.
		/// </summary>
		public void SetFocusInPrimeiroControle()
		{
			this.SelectNextControl(null, true, true, true, true);
		}

		public DialogResult MessageBox(string mensagem, MessageBoxIcon icone)
		{
			return System.Windows.Forms.MessageBox.Show(this, mensagem, this.Text, MessageBoxButtons.OK, icone);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.Editor != null)
				this.Editor.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Editor de registros da empresa aberta: a lista é lida de novo quando uma empresa é inicializada.
	/// </summary>
	public class RadarRegistroEditor : RegistroEditor
	{
		public RadarRegistroEditor()
		{
			RadarInstance.InicializouEmpresa += this.OnInicializouEmpresa;
			this.RegistrosGravados += this.OnRegistrosGravados;
		}

		/// <summary>
		/// Onde o editor dá os seus avisos.
		/// </summary>
		public RadarStatusBar StatusBar { get; set; }

		private void OnInicializouEmpresa(object sender, EmpresaEventArgs e)
		{
			this.OnDataSourceAlterado();
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
			if (this.StatusBar != null)
				this.StatusBar.Mensagem = e.Registros.Count + " registro(s) gravado(s).";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				RadarInstance.InicializouEmpresa -= this.OnInicializouEmpresa;
			base.Dispose(disposing);
		}
	}

	public class RadarStatusBar : StatusBar
	{
		public RadarStatusBar()
		{
			StatusBarPanel mensagem = new StatusBarPanel();
			mensagem.AutoSize = StatusBarPanelAutoSize.Spring;
			this.Panels.Add(mensagem);
		}

		public string Mensagem
		{
			set
			{
				this.Panels[0].Text = value;
				this.Text = value;
			}
		}
	}
}
