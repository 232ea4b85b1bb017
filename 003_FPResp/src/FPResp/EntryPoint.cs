/*
 * Starts the responsible-party registration app: sets its title and name, selects the import
 * module, then runs MainForm.
 */
using System;
using WK.Windows;
using WK.Radar;
using WK.Radar.Windows;

namespace FPResp
{
	public class EntryPoint
	{

		[STAThread]
		public static void Main()
		{
			RadarWinApp winApp = new RadarWinApp();
			winApp.Titulo = "Cadastro de Responsáveis";
			winApp.Nome = "Cadastro de Responsáveis";
			RadarInstance.Modulo = WK.Radar.Modulo.Import;
			winApp.Run(typeof(MainForm));
		}
		
		
	}
}
