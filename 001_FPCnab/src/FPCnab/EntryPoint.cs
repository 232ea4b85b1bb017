/*
 * Starts the desktop program by building the host app, naming it, setting the module, then running
 * it with MainForm.
 */
using System;
using System.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using WK.Windows;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;

namespace FPCNAB
{
	public sealed class EntryPoint
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment on its UI thread.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			WK.Radar.Windows.RadarWinApp winApp = new RadarWinApp();
			winApp.Nome = "Movimento CNAB - Pagamento";
			WK.Radar.RadarInstance.Modulo = WK.Radar.Modulo.Pessoal;
			winApp.Run(typeof(FPCNAB.MainForm));
		}
	}

}
