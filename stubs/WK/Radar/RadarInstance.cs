// Stand-in do framework WK do fabricante (que não pode ser obtido): a instância do Radar,
// a empresa aberta e as pastas de dados. Ver README.
using System;
using System.IO;
using WK.Radar.Data;

namespace WK.Radar
{
	/// <summary>
	/// Módulos do Radar; cada um tem a sua pasta de dados.
	/// </summary>
	public enum Modulo
	{
		Pessoal,
		FolhaPgto,
		Import,
		Folha
	}

	/// <summary>
	/// Empresa de empresas.xml (código e nome).
	/// </summary>
	public class AbreEmpresaResult
	{
		public int Empresa { get; set; }
		public string Nome { get; set; }

		public override string ToString()
		{
			return this.Empresa + " - " + this.Nome;
		}
	}

	public delegate void EmpresaEventHandler(object sender, EmpresaEventArgs e);

	public class EmpresaEventArgs : EventArgs
	{
		public EmpresaEventArgs(AbreEmpresaResult empresa)
		{
			this.Empresa = empresa;
		}

		public AbreEmpresaResult Empresa { get; private set; }
	}

	/// <summary>
	/// A instância do Radar em execução: o módulo e a empresa aberta.
	/// </summary>
	public static class RadarInstance
	{
		public static Modulo Modulo { get; set; }

		public static AbreEmpresaResult EmpresaAtual { get; private set; }

		public static event EmpresaEventHandler AbriuEmpresa;

		public static event EmpresaEventHandler InicializouEmpresa;

		/// <summary>
		/// Abre a empresa: define a EmpresaAtual, depois avisa AbriuEmpresa e InicializouEmpresa.
		/// </summary>
		public static void AbreEmpresa(AbreEmpresaResult empresa)
		{
			EmpresaAtual = empresa;
			EmpresaEventArgs e = new EmpresaEventArgs(empresa);
			if (AbriuEmpresa != null)
				AbriuEmpresa(null, e);
			if (InicializouEmpresa != null)
				InicializouEmpresa(null, e);
		}

		public static void FechaEmpresa()
		{
			EmpresaAtual = null;
		}

		/// <summary>
		/// Fim da aplicação: fecha a empresa e solta quem esperava os seus eventos.
		/// </summary>
		internal static void Finaliza()
		{
			FechaEmpresa();
			AbriuEmpresa = null;
			InicializouEmpresa = null;
		}
	}

	/// <summary>
	/// A instalação do Radar: a raiz dos dados é a variável de ambiente RADAR_DADOS.
	/// </summary>
	public static class RadarInstalacao
	{
		public static string DiretorioRaiz
		{
			get
			{
				string raiz = Environment.GetEnvironmentVariable("RADAR_DADOS");
				if (string.IsNullOrEmpty(raiz))
					throw new WKBizException("Variável de ambiente RADAR_DADOS não definida.", null);
				return raiz;
			}
		}

		/// <summary>
		/// Pasta dos dados do módulo para a empresa: &lt;raiz&gt;/&lt;Modulo&gt;/&lt;empresa&gt;/, com o separador no fim.
		/// </summary>
		public static string GetDiretorioDados(Modulo modulo, int empresa)
		{
			return Path.Combine(DiretorioRaiz, modulo.ToString(), empresa.ToString()) + Path.DirectorySeparatorChar;
		}

		public static AbreEmpresaResult[] GetEmpresas()
		{
			return ArquivoXml.Le<AbreEmpresaResult>(Path.Combine(DiretorioRaiz, "empresas.xml")).ToArray();
		}
	}
}
