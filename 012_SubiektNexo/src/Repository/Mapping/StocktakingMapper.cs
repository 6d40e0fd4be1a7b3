/*
 * Turns an Inwentaryzacja, passed in as object, into a Document. The document type is looked up by
 * the shortcut "IW" instead of being supplied by the caller. The contractor comes from MojaFirma,
 * the issuer from Odpowiedzialny and the status from StatusInwentaryzacji. Positions take their
 * quantity from StanWgSpisu, and any entry whose assortment maps to no product is dropped.
 * StocktakingPartMapper uses this class to embed the parent stocktaking in each part.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;
using SubiektNexo.Repository.Documents;
using SubiektNexo.Repository.Mapping.Interfaces;

namespace SubiektNexo.Repository.Mapping
{
    class StocktakingMapper : IDocumentMapper
    {
        public IDocument Map(object documentFromNexo)
       {

            // A non-Inwentaryzacja argument throws InvalidCastException; null passes the cast and
            // fails on the first property read.
            Inwentaryzacja stocktakingFromNexo = (Inwentaryzacja)documentFromNexo;
            Document stocktaking = new Document();
            stocktaking.Id = stocktakingFromNexo.Id;
            stocktaking.Signature = stocktakingFromNexo.NumerInwentaryzacji.PelnaSygnatura;
            // GetDocumentType runs twice here and builds a new DocumentsTypes each time, so the id
            // and the type object come from two separate lookups of the same shortcut.
            stocktaking.DocumentTypeId = GetDocumentType().Id;
            stocktaking.DocumentType = GetDocumentType();

            // MojaFirma is passed to ContractorMapper without a null check, and that mapper reads
            // its argument at once, so MojaFirma must be set.
            Podmiot _contractor = stocktakingFromNexo.MojaFirma;
            IContractor contractor = GetContractor(_contractor);

            if (contractor != null)
            {
                stocktaking.ContractorId = contractor.Id;
                stocktaking.Contractor = contractor;
            }

            // Odpowiedzialny may be null; GetIssuer then returns null and the issuer fields keep
            // their defaults.
            Osoba _issuer = stocktakingFromNexo.Odpowiedzialny;
            IUser issuer = GetIssuer(_issuer);

            if (issuer != null)
            {
                stocktaking.IssuerId = issuer.Id;
                stocktaking.Issuer = issuer;
            }
            Magazyn _warehouse = stocktakingFromNexo.Magazyn;
            stocktaking.WarehouseId = _warehouse.Id;
            stocktaking.Warehouse = GetWarehouse(_warehouse);
            stocktaking.Positions = MapPositions(stocktakingFromNexo.Pozycje);
            // StatusInwentaryzacji is read twice and must be non-null; it is passed to GetStatus
            // as a StatusDokumentu.
            stocktaking.DocumentStatusId = stocktakingFromNexo.StatusInwentaryzacji.Id;
            stocktaking.DocumentStatus = GetStatus(stocktakingFromNexo.StatusInwentaryzacji);
            stocktaking.Subtitle = stocktakingFromNexo.Podtytul;
            stocktaking.Comments = stocktakingFromNexo.Uwagi;

            return stocktaking;
        }

        private IDocumentStatus GetStatus(StatusDokumentu documentStatus)
        {
            DocumentStatusMapper _documentStatusMapper = new DocumentStatusMapper();
            return _documentStatusMapper.Map(documentStatus);
        }

        private IDocumentType GetDocumentType()
        {
            DocumentsTypes allDocumentsTypes = new DocumentsTypes();
            return allDocumentsTypes.GetByShortcut("IW");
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
        /// Returns null when the person or its Uzytkownik is missing; otherwise UserMapper turns
        /// the user's Id into a string.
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

        private IContractor GetContractor(Podmiot contractor)
        {
            ContractorMapper contractorMapper = new ContractorMapper();
            return contractorMapper.Map(contractor);
        }

        private IWarehouse GetWarehouse(Magazyn warehouse)
        {
            WarehouseMapper _warehouseMapper = new WarehouseMapper();
            return _warehouseMapper.Map(warehouse);
        }

        /// <summary>
        /// Every source position is mapped before the product filter, so a position without a
        /// product is dropped only after its unit lookup succeeds.
        /// </summary>
        private IEnumerable<IPosition> MapPositions(ICollection<PozycjaInwentaryzacji> positionsFromNexoDocument)
        {
            List<IPosition> positions = new List<IPosition>();
            foreach (PozycjaInwentaryzacji positionFromNexo in positionsFromNexoDocument)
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
        /// ProductId is read through Asortyment.Id, so Asortyment must be non-null even when the
        /// product mapper would yield nothing.
        /// </summary>
        private IPosition MapPosition(PozycjaInwentaryzacji positionFromNexo)
        {
            Position position = new Position();

            AssortmentToProductsMapper _assortmentMapper = new AssortmentToProductsMapper();
            IProduct product = _assortmentMapper.Map(positionFromNexo.Asortyment).FirstOrDefault();

            position.Id = positionFromNexo.Id;
            position.ProductId = positionFromNexo.Asortyment.Id;
            position.Product = product;
            position.Quantity = positionFromNexo.StanWgSpisu;
        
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
