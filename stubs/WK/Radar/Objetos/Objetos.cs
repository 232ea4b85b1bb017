// Stand-in do framework WK do fabricante (que não pode ser obtido): objetos comuns do Radar. Ver README.
namespace WK.Radar.Objetos
{
	public enum TipoInscricao
	{
		[EnumDescricao("Nenhum")]
		Nenhum,
		[EnumDescricao("CNPJ")]
		CNPJ,
		[EnumDescricao("CEI")]
		CEI,
		[EnumDescricao("CPF")]
		CPF,
		[EnumDescricao("NIT/PIS/PASEP")]
		NIT
	}

	public class Endereco
	{
		public string Logradouro { get; set; }
		public string Numero { get; set; }
		public string Complemento { get; set; }
		public string Bairro { get; set; }
		public int IdCidade { get; set; }
		public string CEP { get; set; }
	}

	public class Telefone
	{
		public string DDD { get; set; }
		public string Numero { get; set; }
		public string Ramal { get; set; }
	}

	/// <summary>
	/// Município de municipios.xml, na raiz dos dados.
	/// </summary>
	public class Municipio
	{
		public int Id { get; set; }
		public string Nome { get; set; }
		public string UF { get; set; }
	}
}
