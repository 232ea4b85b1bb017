// Stand-in do framework WK do fabricante (que não pode ser obtido): a aplicação em execução. Ver README.
namespace WK.Windows
{
	public class WinApp
	{
		public WinApp()
		{
			Current = this;
		}

		public static WinApp Current { get; private set; }

		public string Nome { get; set; }

		public string Titulo { get; set; }
	}
}
