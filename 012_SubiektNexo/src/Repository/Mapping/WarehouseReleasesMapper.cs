/*
 * Turns a DokumentMMW, passed in as object, into a WarehouseTransfer. Header fields come from the
 * source, and the type is looked up by the shortcut "MMW". Contractor, issuer and receiver are
 * filled only when the source references them. A single helper, GetUser, handles both the issuing
 * person and the receiving person. Positions follow the same rule as in DocumentMapper: each is
 * mapped, then kept only if a product was found.
 */
using InsERT.Moria.ModelDanych;
using System.Collections.Generic;
using System.Linq;
using SubiektNexo.Repository.Documents;
using TradingPrograms.Data;
using SubiektNexo.Repository.Mapping.Interfaces;

namespace SubiektNexo.Repository.Mapping
{
    class WarehouseReleasesMapper: IDocumentMapper
    {
        public IDocument Map(object documentFromNexo)
        {

            // A non-DokumentMMW argument throws InvalidCastException; null passes the cast and
            // fails on the first property read.
            DokumentMMW warehouseReleaseFromNexo = (DokumentMMW)documentFromNexo;

            WarehouseTransfer warehouseRelease = new WarehouseTransfer();

            warehouseRelease.Id = warehouseReleaseFromNexo.Id;
            warehouseRelease.Signature = warehouseReleaseFromNexo.NumerWewnetrzny.PelnaSygnatura;
      
            // Each GetDocumentType call builds a new DocumentsTypes and repeats the shortcut
            // lookup.
            warehouseRelease.DocumentTypeId = GetDocumentType().Id;
            warehouseRelease.DocumentType = GetDocumentType();

            // The DokumentMMW is accepted where GetContractor expects a Dokument; without a
            // PodmiotId, the contractor fields stay at their defaults.
            IContractor contractor = GetContractor(warehouseReleaseFromNexo);

            if (contractor != null)
            {
                warehouseRelease.ContractorId = contractor.Id;
                warehouseRelease.Contractor = contractor;
            }
            IUser issuer = GetUser(warehouseReleaseFromNexo.WystawilaOsoba);

            if (issuer != null)
            {
                warehouseRelease.IssuerId = issuer.Id;
                warehouseRelease.Issuer = issuer;
            }

            // Magazyn is read twice without a null check, so it must be set.
            warehouseRelease.WarehouseId = warehouseReleaseFromNexo.Magazyn.Id;
            warehouseRelease.Warehouse = GetWarehouse(warehouseReleaseFromNexo.Magazyn);
            warehouseRelease.Positions = MapPositions(warehouseReleaseFromNexo.Pozycje);
            // ReceiverId is a string built from OdbiorcaId, while Receiver is mapped from the
            // separate OdebralaOsoba reference; Receiver is null when that person or its
            // Uzytkownik is missing.
            warehouseRelease.ReceiverId = warehouseReleaseFromNexo.OdbiorcaId.ToString();

            warehouseRelease.Receiver = GetUser(warehouseReleaseFromNexo.OdebralaOsoba);
            warehouseRelease.Subtitle = warehouseReleaseFromNexo.Podtytul;
            warehouseRelease.Comments = warehouseReleaseFromNexo.Uwagi;
            warehouseRelease.ExternalNumber = warehouseReleaseFromNexo.NumerZewnetrzny;

            return warehouseRelease;
        }

        private IDocumentType GetDocumentType()
        {
            DocumentsTypes allDocumentsTypes = new DocumentsTypes();
            return allDocumentsTypes.GetByShortcut("MMW");
        }

        /// <summary>
        /// Returns null unless both the person and its Uzytkownik are set; UserMapper makes the
        /// resulting Id a string.
        /// </summary>
        private IUser GetUser(Osoba person)
        {
            IUser issuer = null;

            if (person != null && person.Uzytkownik != null)
            {
                UserMapper mapper = new UserMapper();
                issuer = mapper.Map(person.Uzytkownik);
            }
            return issuer;
        }

        private IWarehouse GetWarehouse(Magazyn warehouse)
        {
            WarehouseMapper _warehouseMapper = new WarehouseMapper();
            return _warehouseMapper.Map(warehouse);
        }


        private IContractor GetContractor(Dokument documentFromNexo)
        {
            IContractor contractor = null;

            if (documentFromNexo.PodmiotId != null)
            {
                ContractorMapper _contractorMapper = new ContractorMapper();
                contractor = _contractorMapper.Map(documentFromNexo.Podmiot);
            }
            return contractor;
        }

        /// <summary>
        /// Every position is mapped before the filter, so a position without a product still needs
        /// a valid measurement unit.
        /// </summary>
        private IEnumerable<IPosition> MapPositions(ICollection<PozycjaDokumentu> positionsFromNexoDocument)
        {
            List<IPosition> positions = new List<IPosition>();
            foreach (PozycjaDokumentu positionFromNexo in positionsFromNexoDocument)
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
        /// Product is the first mapped product of AsortymentAktualny, or null; ProductId is taken
        /// from AsortymentAktualnyId either way.
        /// </summary>
        private IPosition MapPosition(PozycjaDokumentu positionFromNexo)
        {
            Position position = new Position();

            AssortmentToProductsMapper _assortmentMapper = new AssortmentToProductsMapper();
            IProduct product = _assortmentMapper.Map(positionFromNexo.AsortymentAktualny).FirstOrDefault();

            position.Id = positionFromNexo.Id;
            position.ProductId = positionFromNexo.AsortymentAktualnyId;
            position.Product = product;
            position.Quantity = positionFromNexo.Ilosc;
            // JednostkaMiaryAs and its JednostkaMiary are dereferenced without checks.
            IMeasurmentUnit measurmentUnit = GetMeasurementUnit(positionFromNexo.JednostkaMiaryAs.JednostkaMiary);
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
