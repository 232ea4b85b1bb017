/*
 * Two-valued enum whose members carry descriptive text through EnumDescricaoAttribute.
 */
using WK;

namespace FPRecalculaAcumuladores
{
    public enum TipoInformacao
    {
        [EnumDescricaoAttribute("Folha")]
        Folha,
        [EnumDescricaoAttribute("Provisão")]
        Provisao
    }
}
