using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using NUnit.Framework;
using WK.Radar;
using WK.Radar.Data;

namespace Folha.Tests
{
	/// <summary>
	/// Cada teste tem uma raiz de dados temporária (RADAR_DADOS) com as empresas 1 e 2, e a empresa 1 em RADAR_EMPRESA.
	/// </summary>
	[Apartment(System.Threading.ApartmentState.STA)]
	public abstract class TesteComDados
	{
		protected string Dados;

		[SetUp]
		public void CriaDados()
		{
			this.Dados = Path.Combine(Path.GetTempPath(), "folha-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("RADAR_DADOS", this.Dados);
			Environment.SetEnvironmentVariable("RADAR_EMPRESA", "1");
			ArquivoXml.Grava(Path.Combine(this.Dados, "empresas.xml"), new List<AbreEmpresaResult>
			{
				new AbreEmpresaResult { Empresa = 1, Nome = "Um" },
				new AbreEmpresaResult { Empresa = 2, Nome = "Dois" }
			});
		}

		[TearDown]
		public void ApagaDados()
		{
			// The list is copied because disposing changes OpenForms.
			foreach (Form form in Application.OpenForms.Cast().ToList())
				form.Dispose();
			Directory.Delete(this.Dados, true);
		}

		protected string Pasta(int empresa)
		{
			return RadarInstalacao.GetDiretorioDados(Modulo.Folha, empresa);
		}

		/// <summary>
		/// Executa o Main do programa e, já no seu laço de mensagens, os passos; depois fecha o formulário.
		/// </summary>
		protected static void Executa(Action main, Action<Form> passos)
		{
			Exception erro = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Stopped first so the steps run only once, even if they open dialogs.
				timer.Stop();
				Form form = Application.OpenForms[0];
				try
				{
					// Exceptions are kept so the form still closes and main can return.
					passos(form);
				}
				catch (Exception e)
				{
					erro = e;
				}
				// Closing the form ends the message loop main started.
				if (!form.IsDisposed)
					form.Close();
			};
			timer.Start();
			main();
			timer.Dispose();
			// Rethrown after main returns, keeping the original stack trace.
			if (erro != null)
				ExceptionDispatchInfo.Capture(erro).Throw();
		}

		/// <summary>
		/// Executa a ação respondendo, na ordem em que aparecem, as caixas de mensagem (com um DialogResult)
		/// e os outros diálogos (com uma Action&lt;Form&gt;); dá os textos das mensagens.
		/// </summary>
		protected static List<string> Responde(Action acao, params object[] respostas)
		{
			List<string> mensagens = new List<string>();
			Queue<object> fila = new Queue<object>(respostas);
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
				{
					// Only modal forms are answered, one per tick, so stacked dialogs take turns.
					if (!form.Modal)
						continue;
					// Once the queue is empty, every further dialog gets OK.
					object resposta = fila.Count > 0 ? fila.Dequeue() : DialogResult.OK;
					FieldInfo texto = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					// Only message boxes have msgbox_text; a non-DialogResult answer to one
					// becomes OK.
					if (texto != null)
					{
						mensagens.Add((string)texto.GetValue(form));
						form.DialogResult = resposta is DialogResult ? (DialogResult)resposta : DialogResult.OK;
					}
					else
						((Action<Form>)resposta)(form);
					return;
				}
			};
			timer.Start();
			try
			{
				acao();
			}
			finally
			{
				// Disposed in finally so a failing action leaves no timer answering later dialogs.
				timer.Dispose();
			}
			return mensagens;
		}

		protected static T Campo<T>(object dono, string nome)
		{
			return (T)dono.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dono);
		}
	}

	internal static class Extensoes
	{
		public static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form form in forms)
				yield return form;
		}
	}
}
