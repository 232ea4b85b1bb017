// Stand-in do framework WK do fabricante (que não pode ser obtido): os controles de competência
// e tipo de folha. Ver README.
using WK.Radar.Folha.Objetos;
using WK.Radar.Windows;
using WK.Windows.Forms;

namespace WK.Radar.Folha.Windows
{
	/// <summary>
	/// Competência MM/aaaa; '00/0000', incompleta ou mês fora de 01 a 12 é Competencia.MinValue.
	/// </summary>
	public class CompetenciaTextBox : MascaraTextBox
	{
		public CompetenciaTextBox()
		{
			this.Mascara = "##/####";
			this.MostrarMascaraSempre = true;
		}

		public Competencia Competencia
		{
			get
			{
				string digitos = this.TextoNaoFormatado;
				int mes = digitos.Length < 6 ? 0 : int.Parse(digitos.Substring(0, 2));
				if (mes < 1 || mes > 12)
					return Competencia.MinValue;
				return new Competencia(mes, int.Parse(digitos.Substring(2)));
			}
		}
	}

	/// <summary>
	/// Os tipos de folha, menos os descritos em Filtro.
	/// </summary>
	public class TipoFolhaComboBox : EnumComboBox
	{
		public TipoFolhaComboBox()
			: base(typeof(TipoFolha))
		{
		}

		/// <summary>
		/// Guardada: o stand-in lista todos os tipos de folha.
		/// </summary>
		public bool ExibirApenasDefiniveis { get; set; }

		public TipoFolha TipoFolhaSelecionado
		{
			get { return (TipoFolha)this.ValorSelecionado; }
		}
	}
}
