/*
 * Keeps an in-memory list of ResponsavelNovo records and hands it out as the editor's data source.
 * Opening a company reloads the list from ResponsavelBiz. The save handler persists each edited
 * record. The saved and deleted handlers then patch the list so it matches without a reload. Every
 * access goes through a synchronized wrapper over the same list.
 */
using System;
using System.Collections;

using WK.Windows.Forms;
using WK.Radar;
using WK.Radar.Windows;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Objetos;

namespace FPResp
{
	[RegistroType(typeof(ResponsavelNovo))]
	public class ResponsavelRegistroEditor : RadarRegistroEditor
	{
	
		private ResponsavelBiz responsavelBiz;
		ArrayList list = new ArrayList();
		
		public ResponsavelRegistroEditor (): base()
		{
			RadarInstance.AbriuEmpresa += new EmpresaEventHandler(OnAbriuEmpresa);
                        responsavelBiz = new ResponsavelBiz();
			GravaRegistros += new RegistroEventHandler(OnGravaRegistros);
			RegistrosGravados += new RegistroEventHandler(OnRegistrosGravados);
			ExcluiRegistros += new RegistroEventHandler(OnExcluiRegistros);
			RegistrosExcluidos += new RegistroEventHandler(OnRegistrosExcluidos);
		}
		
		private void OnAbriuEmpresa(object sender, EmpresaEventArgs e)
		{
			// The wrapper locks on the list's own SyncRoot, so the clear and each refill call lock
			// the same object that DataSource readers use.
			ArrayList syncList = ArrayList.Synchronized(list);
			syncList.Clear();
			syncList.AddRange(responsavelBiz.Busca());
		}

		public override object DataSource
		{
			get
			{
				return ArrayList.Synchronized(list);
			}
		}
		
		/// <summary>
		/// Edited and initial arrays are paired by index, so they must have the same length and
		/// order. The collection is rebuilt because Grava may replace the object by ref. Later
		/// handlers then see the stored version.
		/// </summary>
		private void OnGravaRegistros(object sender, RegistroEventArgs e)
		{
				RegistroCollection gravados = new RegistroCollection();
				Object[] editados = e.Registros.GetEditados();
				Object[] iniciais = e.Registros.GetIniciais();
				for (int i = 0; i < editados.Length; i++)
				{
					ResponsavelNovo responsavel = (ResponsavelNovo)editados[i];
					responsavelBiz.Grava(ref responsavel);
					gravados.Add(new Registro(iniciais[i],responsavel));
				}
				e.Registros.Clear();
				e.Registros.AddRange(gravados);
		}

		private void OnExcluiRegistros(object sender, RegistroEventArgs e)
		{
		}

		private void OnRegistrosExcluidos(object sender, RegistroEventArgs e)
		{
				ArrayList syncList = ArrayList.Synchronized(list);
				foreach(Registro registro in e.Registros)
				{
					ResponsavelNovo responsavel = (ResponsavelNovo)registro.Inicial;
					// IndexOf uses Equals, so a removed record is matched against the original
					// instance or an equal one. A record not in the list is ignored.
					int index = syncList.IndexOf(responsavel);
					if (index != -1)
					{
						syncList.RemoveAt(index);
					}
				}
		}

		private void OnRegistrosGravados(object sender, RegistroEventArgs e)
		{
				ArrayList syncList = ArrayList.Synchronized(list);
				foreach(Registro registro in e.Registros)
				{
					ResponsavelNovo responsavel = (ResponsavelNovo)registro.Inicial;
					// An initial Id of 0 marks a new record, which is appended. A record with a
					// nonzero Id replaces its old entry in place, and is dropped if that entry is
					// absent.
					if (responsavel.Id != 0)
					{
						int index = syncList.IndexOf(registro.Inicial);
						if (index != -1)
						{
							syncList[index] = registro.Editado;
						}
					}
					else
						syncList.Add(registro.Editado);
				}
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// A fresh delegate still unsubscribes, because delegates compare by target and
				// method. This keeps the event from holding the disposed editor.
				RadarInstance.AbriuEmpresa -= new EmpresaEventHandler(OnAbriuEmpresa);
			}	
			base.Dispose(disposing);
		}
	}
}
