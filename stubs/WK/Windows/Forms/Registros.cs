// Stand-in do framework WK do fabricante (que não pode ser obtido): o editor de registros de um
// formulário de cadastro (inclusão, alteração, gravação e exclusão). Ver README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace WK.Windows.Forms
{
	/// <summary>
	/// O tipo de registro que um editor edita.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class RegistroTypeAttribute : Attribute
	{
		public RegistroTypeAttribute(Type tipo)
		{
			this.Tipo = tipo;
		}

		public Type Tipo { get; private set; }
	}

	/// <summary>
	/// Um registro em edição: como estava (Inicial) e como foi editado (Editado).
	/// </summary>
	public class Registro
	{
		public Registro(object inicial, object editado)
		{
			this.Inicial = inicial;
			this.Editado = editado;
		}

		public object Inicial { get; private set; }

		public object Editado { get; private set; }
	}

	public class RegistroCollection : List<Registro>
	{
		public object[] GetIniciais()
		{
			return this.ConvertAll(registro => registro.Inicial).ToArray();
		}

		public object[] GetEditados()
		{
			return this.ConvertAll(registro => registro.Editado).ToArray();
		}
	}

	public delegate void RegistroEventHandler(object sender, RegistroEventArgs e);

	public class RegistroEventArgs : EventArgs
	{
		public RegistroEventArgs(RegistroCollection registros)
		{
			this.Registros = registros;
		}

		public RegistroCollection Registros { get; private set; }
	}

	/// <summary>
	/// Conduz a edição: em inclusão edita um registro novo; em alteração, uma cópia do registro escolhido.
	/// </summary>
	public class RegistroEditor : Component
	{
		private RegistroCollection registros = new RegistroCollection();

		public event RegistroEventHandler MostraRegistros;
		public event RegistroEventHandler RecuperaRegistros;
		public event RegistroEventHandler GravaRegistros;
		public event RegistroEventHandler RegistrosGravados;
		public event RegistroEventHandler ExcluiRegistros;
		public event RegistroEventHandler RegistrosExcluidos;

		/// <summary>
		/// A lista de registros mudou: quem a mostra deve lê-la de novo.
		/// </summary>
		public event EventHandler DataSourceAlterado;

		/// <summary>
		/// A lista de registros que o editor mostra; cada editor dá a sua.
		/// </summary>
		public virtual object DataSource
		{
			get { return null; }
		}

		public bool EmInclusao { get; private set; }

		private Type TipoRegistro
		{
			get { return ((RegistroTypeAttribute)Attribute.GetCustomAttribute(this.GetType(), typeof(RegistroTypeAttribute))).Tipo; }
		}

		public void OnInclusao()
		{
			this.EmInclusao = true;
			this.Mostra(Activator.CreateInstance(this.TipoRegistro), Activator.CreateInstance(this.TipoRegistro));
		}

		public void OnAlteracao(object registro)
		{
			this.EmInclusao = false;
			XmlSerializer serializador = new XmlSerializer(registro.GetType());
			using (MemoryStream copia = new MemoryStream())
			{
				serializador.Serialize(copia, registro);
				copia.Position = 0;
				this.Mostra(registro, serializador.Deserialize(copia));
			}
		}

		private void Mostra(object inicial, object editado)
		{
			this.registros = new RegistroCollection();
			this.registros.Add(new Registro(inicial, editado));
			Dispara(this.MostraRegistros, new RegistroEventArgs(this.registros));
		}

		/// <summary>
		/// Copia os campos do formulário para o registro editado.
		/// </summary>
		public void Recupera()
		{
			Dispara(this.RecuperaRegistros, new RegistroEventArgs(this.registros));
		}

		public void Grava()
		{
			RegistroEventArgs e = new RegistroEventArgs(this.registros);
			Dispara(this.GravaRegistros, e);
			Dispara(this.RegistrosGravados, e);
			this.OnDataSourceAlterado();
		}

		public void Exclui()
		{
			if (this.EmInclusao)
				return;
			RegistroEventArgs e = new RegistroEventArgs(this.registros);
			Dispara(this.ExcluiRegistros, e);
			Dispara(this.RegistrosExcluidos, e);
			this.OnDataSourceAlterado();
			this.OnInclusao();
		}

		protected void OnDataSourceAlterado()
		{
			if (this.DataSourceAlterado != null)
				this.DataSourceAlterado(this, EventArgs.Empty);
		}

		private void Dispara(RegistroEventHandler evento, RegistroEventArgs e)
		{
			if (evento != null)
				evento(this, e);
		}
	}
}
