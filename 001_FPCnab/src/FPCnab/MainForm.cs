using System;
using WK.Radar.Windows;

namespace FPCNAB
{
	/// <summary>
	/// Formulário principal do Movimento CNAB - Pagamento.
	/// </summary>
	public class MainForm : RadarDataForm
	{
	}
}
