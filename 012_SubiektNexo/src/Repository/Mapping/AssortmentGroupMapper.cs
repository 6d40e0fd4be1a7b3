/*
 * Converts a GrupaAsortymentu into an AssortmentGroup by copying Id and Nazwa into Id and Name; a
 * null input returns null instead of throwing.
 */
using TradingPrograms.Data;
using InsERT.Moria.ModelDanych;

namespace SubiektNexo.Repository.Mapping
{
    class AssortmentGroupMapper
    {
        public IAssortmentGroup Map(GrupaAsortymentu _assortmentGroup)
        {
            AssortmentGroup _mappedAssortmentGroup = null;
            if (_assortmentGroup != null)
            {
                _mappedAssortmentGroup = new AssortmentGroup();
                _mappedAssortmentGroup.Id = _assortmentGroup.Id;
                _mappedAssortmentGroup.Name = _assortmentGroup.Nazwa;
            }
            return _mappedAssortmentGroup;
        }
    }
}
