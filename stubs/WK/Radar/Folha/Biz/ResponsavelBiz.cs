// Stand-in do framework WK do fabricante (que não pode ser obtido): os responsáveis da empresa
// aberta, em responsaveis.xml na pasta da Folha da empresa. Ver README.
using System.Collections.Generic;
using WK.Radar.Data;
using WK.Radar.Folha.Objetos;

namespace WK.Radar.Folha.Biz
{
	public class ResponsavelBiz
	{
		private static string Arquivo
		{
			get
			{
				if (RadarInstance.EmpresaAtual == null)
					throw new WKBizException("Nenhuma empresa está aberta.", null);
				return RadarInstalacao.GetDiretorioDados(Modulo.Folha, RadarInstance.EmpresaAtual.Empresa) + "responsaveis.xml";
			}
		}

		public ResponsavelNovo[] Busca()
		{
			return ArquivoXml.Le<ResponsavelNovo>(Arquivo).ToArray();
		}

		/// <summary>
		/// Grava o responsável: o novo (Id 0) ganha o próximo Id; o que já tem Id substitui o gravado.
		/// </summary>
		public void Grava(ref ResponsavelNovo responsavel)
		{
			List<ResponsavelNovo> responsaveis = ArquivoXml.Le<ResponsavelNovo>(Arquivo);
			int id = responsavel.Id;
			if (id == 0)
			{
				responsavel.Id = 1;
				foreach (ResponsavelNovo gravado in responsaveis)
					responsavel.Id = System.Math.Max(responsavel.Id, gravado.Id + 1);
				responsaveis.Add(responsavel);
			}
			else
			{
				responsaveis[responsaveis.FindIndex(r => r.Id == id)] = responsavel;
			}
			ArquivoXml.Grava(Arquivo, responsaveis);
		}
	}
}
