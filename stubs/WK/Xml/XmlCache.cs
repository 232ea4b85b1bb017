// Stand-in do framework WK do fabricante (que não pode ser obtido): arquivos XML com várias
// entradas, cada uma identificada pelos valores das suas propriedades-chave. Ver README.
using System.Collections.Generic;
using WK.Radar.Data;

namespace WK.Xml
{
	/// <summary>
	/// Os valores da chave de uma entrada, na ordem das propriedades-chave do cache.
	/// </summary>
	public class XmlKeyAttributeValues
	{
		public XmlKeyAttributeValues(params object[] valores)
		{
			this.Valores = valores;
		}

		public object[] Valores { get; private set; }
	}

	/// <summary>
	/// Dá acesso aos arquivos de entradas do tipo T, identificadas pelas propriedades-chave.
	/// </summary>
	public class XmlCache<T>
	{
		private string[] chaves;

		public XmlCache(params string[] chaves)
		{
			this.chaves = chaves;
		}

		public XmlCacheArquivo<T> this[string caminho]
		{
			get { return new XmlCacheArquivo<T>(caminho, this.chaves); }
		}
	}

	public class XmlCacheArquivo<T>
	{
		private string caminho;
		private string[] chaves;

		internal XmlCacheArquivo(string caminho, string[] chaves)
		{
			this.caminho = caminho;
			this.chaves = chaves;
		}

		public List<T> Le()
		{
			return ArquivoXml.Le<T>(this.caminho);
		}

		/// <summary>
		/// Põe o valor no lugar da entrada com a chave (ou no fim, se não há) e grava o arquivo.
		/// userData é o contexto de quem grava; o arquivo guarda só as entradas.
		/// </summary>
		public void Update(XmlKeyAttributeValues chave, T valor, object userData)
		{
			List<T> entradas = this.Le();
			int indice = entradas.FindIndex(entrada => this.TemChave(entrada, chave));
			if (indice < 0)
				entradas.Add(valor);
			else
				entradas[indice] = valor;
			ArquivoXml.Grava(this.caminho, entradas);
		}

		private bool TemChave(T entrada, XmlKeyAttributeValues chave)
		{
			for (int i = 0; i < this.chaves.Length; i++)
			{
				if (!typeof(T).GetProperty(this.chaves[i]).GetValue(entrada, null).Equals(chave.Valores[i]))
					return false;
			}
			return true;
		}
	}
}
