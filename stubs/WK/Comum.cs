// Stand-in do framework WK do fabricante (que não pode ser obtido): exceções, descrições de
// enumerados e utilitários comuns. Ver README.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace WK
{
	/// <summary>
	/// Erro de regra de negócio, com a mensagem para o usuário.
	/// </summary>
	public class WKBizException : Exception
	{
		public WKBizException(string mensagem, Exception causa)
			: base(mensagem, causa)
		{
		}
	}

	/// <summary>
	/// Ocorrência de processamento: avisa o usuário e não interrompe o programa.
	/// </summary>
	public class OcorrenciaException : Exception
	{
		public OcorrenciaException(string mensagem)
			: base(mensagem)
		{
		}
	}

	/// <summary>
	/// Texto com que um valor de enumerado é mostrado ao usuário.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumDescricaoAttribute : Attribute
	{
		public EnumDescricaoAttribute(string descricao)
		{
			this.Descricao = descricao;
		}

		public string Descricao { get; private set; }
	}

	public static class EnumHelper
	{
		/// <summary>
		/// A descrição do valor (EnumDescricao), ou o seu nome quando não tem.
		/// </summary>
		public static string GetDescricao(Enum valor)
		{
			FieldInfo campo = valor.GetType().GetField(valor.ToString());
			if (campo == null)
				return valor.ToString();
			EnumDescricaoAttribute descricao = (EnumDescricaoAttribute)Attribute.GetCustomAttribute(campo, typeof(EnumDescricaoAttribute));
			return descricao != null ? descricao.Descricao : valor.ToString();
		}
	}

	/// <summary>
	/// Marca um serviço que o Radar pode executar num servidor remoto; aqui ele roda no próprio processo.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class SupportRemotingAttribute : Attribute
	{
	}

	/// <summary>
	/// Aviso de progresso de um processamento.
	/// </summary>
	public delegate void RemoteEventHandler(object sender, string descricao);

	/// <summary>
	/// Objetos indexados pelo valor de uma das suas propriedades; chave ausente dá null.
	/// </summary>
	public class WKHashTable<T> where T : class
	{
		private Dictionary<object, T> itens = new Dictionary<object, T>();

		public WKHashTable(T[] itens, string propriedadeChave)
		{
			PropertyInfo chave = typeof(T).GetProperty(propriedadeChave);
			foreach (T item in itens)
				this.itens[chave.GetValue(item, null)] = item;
		}

		public T this[object chave]
		{
			get
			{
				T item;
				return this.itens.TryGetValue(chave, out item) ? item : null;
			}
		}
	}
}
