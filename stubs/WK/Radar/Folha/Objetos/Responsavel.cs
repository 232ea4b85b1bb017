// Stand-in do framework WK do fabricante (que não pode ser obtido): o responsável da folha. Ver README.
using System;
using WK.Radar.Objetos;

namespace WK.Radar.Folha.Objetos
{
	public class ResponsavelNovo
	{
		public ResponsavelNovo()
		{
			this.Endereco = new Endereco();
			this.Telefone = new Telefone();
			this.Fax = new Telefone();
		}

		public int Id { get; set; }
		public ushort Codigo { get; set; }
		public string Nome { get; set; }
		public TipoInscricao TipoInscricao { get; set; }
		public string NumeroInscricao { get; set; }
		public Endereco Endereco { get; set; }
		public Telefone Telefone { get; set; }
		public Telefone Fax { get; set; }
		public string NomeContato { get; set; }
		public string EmailContato { get; set; }
		public string InscricaoContato { get; set; }
		public DateTime NascimentoContato { get; set; }
	}
}
