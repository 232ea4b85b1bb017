// Stand-in do framework WK do fabricante (que não pode ser obtido): liga os controles de um
// formulário às propriedades do registro em edição. Ver README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace WK.Windows.Forms
{
	public enum DataBindActions
	{
		VisualEdit,
		All
	}

	public enum DataBindFormat
	{
		ReadWrite
	}

	public class FormDataBinder
	{
		private class Ligacao
		{
			public Control Controle;
			public string Propriedade;
			public DataBindActions Acoes;
			public DataBindFormat Formato;
		}

		private List<Ligacao> ligacoes = new List<Ligacao>();

		private Ligacao Obtem(Control controle)
		{
			Ligacao ligacao = this.ligacoes.Find(l => l.Controle == controle);
			if (ligacao == null)
			{
				ligacao = new Ligacao();
				ligacao.Controle = controle;
				this.ligacoes.Add(ligacao);
			}
			return ligacao;
		}

		public void SetBindActions(Control controle, DataBindActions acoes)
		{
			this.Obtem(controle).Acoes = acoes;
		}

		public void SetBindFormat(Control controle, DataBindFormat formato)
		{
			this.Obtem(controle).Formato = formato;
		}

		/// <summary>
		/// Caminho da propriedade do registro mostrada no controle (por exemplo "Endereco.IdCidade"); null não liga.
		/// </summary>
		public void SetBindProperty(Control controle, string propriedade)
		{
			this.Obtem(controle).Propriedade = propriedade;
		}

		/// <summary>
		/// Mostra o registro editado nos controles ligados.
		/// </summary>
		public void Mostra(RegistroCollection registros)
		{
			object registro = registros[0].Editado;
			foreach (Ligacao ligacao in this.ligacoes)
			{
				if (ligacao.Propriedade == null)
					continue;
				object dono = registro;
				PropertyInfo propriedade = Caminho(ref dono, ligacao.Propriedade);
				PropertyInfo valor = ValorDoControle(ligacao.Controle);
				valor.SetValue(ligacao.Controle, Converte(propriedade.GetValue(dono, null), valor.PropertyType), null);
			}
		}

		/// <summary>
		/// Copia os controles ligados (de leitura e escrita) para o registro editado.
		/// </summary>
		public void Recupera(RegistroCollection registros)
		{
			object registro = registros[0].Editado;
			foreach (Ligacao ligacao in this.ligacoes)
			{
				if (ligacao.Propriedade == null || ligacao.Formato != DataBindFormat.ReadWrite)
					continue;
				object dono = registro;
				PropertyInfo propriedade = Caminho(ref dono, ligacao.Propriedade);
				object valor = ValorDoControle(ligacao.Controle).GetValue(ligacao.Controle, null);
				propriedade.SetValue(dono, Converte(valor, propriedade.PropertyType), null);
			}
		}

		/// <summary>
		/// Segue o caminho até a última propriedade; dono passa a ser o objeto que a tem.
		/// </summary>
		private static PropertyInfo Caminho(ref object dono, string caminho)
		{
			string[] nomes = caminho.Split('.');
			for (int i = 0; i < nomes.Length - 1; i++)
				dono = dono.GetType().GetProperty(nomes[i]).GetValue(dono, null);
			return dono.GetType().GetProperty(nomes[nomes.Length - 1]);
		}

		/// <summary>
		/// A propriedade que guarda o valor do controle (DefaultBindingProperty; Text quando não tem).
		/// </summary>
		private static PropertyInfo ValorDoControle(Control controle)
		{
			DefaultBindingPropertyAttribute atributo = (DefaultBindingPropertyAttribute)TypeDescriptor.GetAttributes(controle)[typeof(DefaultBindingPropertyAttribute)];
			string nome = atributo != null && atributo.Name != null ? atributo.Name : "Text";
			return controle.GetType().GetProperty(nome);
		}

		private static object Converte(object valor, Type tipo)
		{
			if (valor == null || tipo.IsInstanceOfType(valor))
				return valor;
			if (tipo == typeof(string))
				return valor.Equals(Activator.CreateInstance(valor.GetType())) ? string.Empty : valor.ToString();
			string texto = valor.ToString().Trim();
			if (texto.Length == 0)
				return Activator.CreateInstance(tipo);
			if (tipo.IsEnum)
				return Enum.Parse(tipo, texto);
			return Convert.ChangeType(texto, tipo);
		}
	}
}
