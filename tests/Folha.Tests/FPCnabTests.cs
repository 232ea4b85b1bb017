/*
 * Checks that the CNAB payment program starts with the window title "Movimento CNAB - Pagamento"
 * and with company 1 open as the current company.
 */
using NUnit.Framework;
using WK.Radar;

namespace Folha.Tests
{
	public class FPCnabTests : TesteComDados
	{
		[Test]
		public void IniciaComOTituloEAEmpresaDeRadarEmpresa()
		{
			string titulo = null;
			AbreEmpresaResult empresa = null;
			Executa(FPCNAB.EntryPoint.Main, form =>
			{
				titulo = form.Text;
				empresa = RadarInstance.EmpresaAtual;
			});
			Assert.AreEqual("Movimento CNAB - Pagamento", titulo);
			Assert.AreEqual(1, empresa.Empresa);
		}
	}
}
