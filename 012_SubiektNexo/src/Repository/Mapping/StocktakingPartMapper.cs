/*
 * Turns a SpisInwentaryzacyjny, passed in as object, into a StocktakingPart, with the same
 * header-and-positions shape as the other document mappers plus a link to the parent stocktaking.
 * The type is looked up by id 7 in DocumentsTypes. The contractor comes from MojaFirma and the
 * issuer from Wykonujacy. When Inwentaryzacja is set, the whole parent is mapped through a new
 * StocktakingMapper, so the part carries a full Document with its own positions.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;
using SubiektNexo.Repository.Documents;
using SubiektNexo.Repository.Mapping.Interfaces;

namespace SubiektNexo.Repository.Mapping
{
    class StocktakingPartMapper : IDocumentMapper
    {
        public IDocument Map(object documentFromNexo)
       {

            // A non-SpisInwentaryzacyjny argument throws InvalidCastException; null passes the
            // cast and fails on the first property read.
            SpisInwentaryzacyjny stocktakingPartFromNexo = (SpisInwentaryzacyjny)documentFromNexo;

            StocktakingPart stocktakingPart = new StocktakingPart();

            stocktakingPart.Id = stocktakingPartFromNexo.Id;
            stocktakingPart.Signature = stocktakingPartFromNexo.NumerSpisu.PelnaSygnatura;
            
            // GetDocumentType is called twice, so the id and the type object come from two
            // separate DocumentsTypes instances.
            stocktakingPart.DocumentTypeId = GetDocumentType().Id;
            stocktakingPart.DocumentType = GetDocumentType();

            // GetContractor passes MojaFirma straight to ContractorMapper, which reads it without
            // a check, so a part with no MojaFirma throws here.
            IContractor contractor = GetContractor(stocktakingPartFromNexo);

            if (contractor != null)
            {
                stocktakingPart.ContractorId =contractor.Id;
                stocktakingPart.Contractor = contractor;
            }

            Osoba _issuer =stocktakingPartFromNexo.Wykonujacy;
            IUser issuer = GetIssuer(_issuer);

            if (issuer != null)
            {
                stocktakingPart.IssuerId = issuer.Id;
                stocktakingPart.Issuer = issuer;
            }

            // Magazyn is read without a null check and must be set.
            Magazyn _warehouse = stocktakingPartFromNexo.Magazyn;
            stocktakingPart.WarehouseId = _warehouse.Id;
            stocktakingPart.Warehouse = GetWarehouse(_warehouse);

            stocktakingPart.Positions = MapPositions(stocktakingPartFromNexo.Pozycje);

            // The parent is optional; without it, StocktakingId and Stocktaking keep their
            // defaults.
            if (stocktakingPartFromNexo.Inwentaryzacja != null)
            {
                // Mapping the parent also maps all of its positions and repeats its contractor,
                // issuer, warehouse and status lookups, so the cost grows with the parent's size.
                IDocument _stocktaking = GetStocktaking(stocktakingPartFromNexo.Inwentaryzacja);
                stocktakingPart.StocktakingId = _stocktaking.Id;
                stocktakingPart.Stocktaking = _stocktaking;
            }

            // StatusSpisu must be non-null; it is passed to GetStatus as a StatusDokumentu.
            stocktakingPart.DocumentStatusId = stocktakingPartFromNexo.StatusSpisu.Id;
            stocktakingPart.DocumentStatus = GetStatus(stocktakingPartFromNexo.StatusSpisu);
            stocktakingPart.Subtitle = stocktakingPartFromNexo.Podtytul;
            stocktakingPart.Comments = stocktakingPartFromNexo.Uwagi;

            return stocktakingPart;
        }

        private IDocument GetStocktaking(Inwentaryzacja inwentaryzacja)
        {
            StocktakingMapper _stocktakingMapper = new StocktakingMapper();
            return _stocktakingMapper.Map(inwentaryzacja);

        }

        private IDocumentStatus GetStatus(StatusDokumentu documentStatus)
        { 
            DocumentStatusMapper _documentStatusMapper = new DocumentStatusMapper();
            return _documentStatusMapper.Map(documentStatus);
        }


        private IDocumentType GetDocumentType()
        {
            DocumentsTypes allDocumentsTypes = new DocumentsTypes();

            return allDocumentsTypes.GetById(7);
        }


        private string GetIssuerId(Osoba issuer)
        {
            string issuerId = null;

            if (issuer != null)
            {
                issuerId = issuer.Id.ToString();
            }
            return issuerId;
        }

        /// <summary>
        /// Returns null when Wykonujacy or its Uzytkownik is missing, which leaves IssuerId and
        /// Issuer unset.
        /// </summary>
        private IUser GetIssuer(Osoba _issuer)
        {
            IUser _user = null;
            if (_issuer != null && _issuer.Uzytkownik != null)
            {
                UserMapper mapper = new UserMapper();
                _user = mapper.Map(_issuer.Uzytkownik);
            }
            return _user;
        }

        private IWarehouse GetWarehouse(Magazyn warehouse)
        {
            WarehouseMapper _warehouseMapper = new WarehouseMapper();
            return _warehouseMapper.Map(warehouse);
        }

        private IContractor GetContractor(SpisInwentaryzacyjny documentFromNexo)
        {
            ContractorMapper _contractorMapper = new ContractorMapper();
            return _contractorMapper.Map(documentFromNexo.MojaFirma);
        }

        /// <summary>
        /// Positions are kept in source order; those whose assortment yields no product are
        /// skipped, but only after they have been mapped.
        /// </summary>
        private IEnumerable<IPosition> MapPositions(ICollection<PozycjaSpisu> positionsFromNexoDocument)
        {
            List<IPosition> positions = new List<IPosition>();
            foreach (PozycjaSpisu positionFromNexo in positionsFromNexoDocument)
            {
                IPosition mappedPosition = MapPosition(positionFromNexo);
                if (mappedPosition.Product != null)
                {
                    positions.Add(mappedPosition);
                }
            }
            return positions;
        }

        /// <summary>
        /// Product is the first product mapped from Asortyment, or null if there is none; ProductId
        /// is read from Asortyment.Id and Quantity from Ilosc.
        /// </summary>
        private IPosition MapPosition(PozycjaSpisu positionFromNexo)
        {
            Position position = new Position();

            AssortmentToProductsMapper _assortmentMapper = new AssortmentToProductsMapper();
            IProduct product = _assortmentMapper.Map(positionFromNexo.Asortyment).FirstOrDefault();

            position.Id = positionFromNexo.Id;
            position.ProductId = positionFromNexo.Asortyment.Id;
            position.Product = product;
            position.Quantity = positionFromNexo.Ilosc;
               
            // JednostkaMiaryAsortymentu and its JednostkaMiary must be set, because the mapped
            // unit's Id is read right after.
            IMeasurmentUnit measurmentUnit = GetMeasurementUnit(positionFromNexo.JednostkaMiaryAsortymentu.JednostkaMiary);
            position.MeasurmentUnit = measurmentUnit;
            position.MeasurmentUnitId = measurmentUnit.Id;
            return position;
        }

        private IMeasurmentUnit GetMeasurementUnit(JednostkaMiary jednostkaMiary)
        {
            MeasurmentUnitMapper _measurmentUnitMapper = new MeasurmentUnitMapper();
            return _measurmentUnitMapper.Map(jednostkaMiary);
        }
    }
}
