using System;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows;

namespace FPRecalculaAcumuladores
{
	/// <summary>
	/// Classe para ponto de entrada no programa
	/// </summary>
	public class EntryPoint
	{
		/// <summary>
		/// Path de entrada da aplicação
		/// </summary>
		[STAThread]
		public static void Main()
		{
			RadarWinApp app = new RadarWinApp();
			app.Titulo = "Recalcula Acumuladores";
			app.Nome = "Recalcula Acumuladores";
			// Set before Run, so the module is already in place when MainForm is created.
			RadarInstance.Modulo = Modulo.FolhaPgto;
			app.Run( typeof(MainForm) );
		}
	}
}
