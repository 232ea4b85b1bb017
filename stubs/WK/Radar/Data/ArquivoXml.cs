// Stand-in do framework WK do fabricante (que não pode ser obtido): os dados do Radar em
// arquivos XML, na forma simples do XmlSerializer (uma lista de objetos). Ver README.
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace WK.Radar.Data
{
	public static class ArquivoXml
	{
		/// <summary>
		/// Lê a lista gravada no arquivo; arquivo inexistente é lista vazia.
		/// </summary>
		public static List<T> Le<T>(string caminho)
		{
			if (!File.Exists(caminho))
				return new List<T>();
			using (FileStream arquivo = File.OpenRead(caminho))
			{
				return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(arquivo);
			}
		}

		public static void Grava<T>(string caminho, List<T> itens)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(caminho));
			using (FileStream arquivo = File.Create(caminho))
			{
				new XmlSerializer(typeof(List<T>)).Serialize(arquivo, itens);
			}
		}
	}
}
