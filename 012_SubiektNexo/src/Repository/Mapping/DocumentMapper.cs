/*
 * Turns a Dokument, passed in as object, into a Document whose type comes from the id given to the
 * constructor. Map copies the header fields, then fills contractor, issuer, warehouse, positions
 * and status through one-off instances of the smaller mappers in this folder. Contractor and
 * issuer are optional and set only when the source references them. Warehouse, status and the
 * position collection are read without checks. Positions whose assortment yields no product are
 * left out.
 */
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.ModelDanych;
using TradingPrograms.Data;
using SubiektNexo.Repository.Mapping.Interfaces;
using SubiektNexo.Repository.Documents;

namespace SubiektNexo.Repository.Mapping
{
    class DocumentMapper: IDocumentMapper
    {
        /// <summary>
        /// Set once by the constructor and used both as DocumentTypeId and as the key for looking
        /// up the full type in DocumentsTypes.
        /// </summary>
        int _documentTypeId;
    

        public DocumentMapper(int documentType)
        {
            _documentTypeId = documentType;
        }

      public IDocument Map(object documentFromNexo)
        {

            // A non-Dokument argument throws InvalidCastException; a null argument passes the cast
            // and fails on the first property read.
            Dokument _invoiceFromNexo =(Dokument)documentFromNexo;
            Document document = new Document();
            document.Id = _invoiceFromNexo.Id;
            // NumerWewnetrzny must be non-null, since its PelnaSygnatura becomes the signature.
            document.Signature = _invoiceFromNexo.NumerWewnetrzny.PelnaSygnatura;
            document.DocumentTypeId = _documentTypeId;
            document.DocumentType = GetDocumentType();
            

            // This is null when the source has no PodmiotId, and then ContractorId and Contractor
            // keep their defaults.
            IContractor contractor = GetContractor(_invoiceFromNexo); 

            if (contractor != null)
            {
                document.ContractorId = contractor.Id;
                document.Contractor = contractor;
            }

            IUser issuer = GetIssuer(_invoiceFromNexo);

            if (issuer != null)
            {
                document.IssuerId = issuer.Id;
                document.Issuer = issuer;
            }

            // Magazyn is read without a null check, so every mapped Dokument needs a warehouse.
            document.WarehouseId = _invoiceFromNexo.Magazyn.Id;
            document.Warehouse = GetWarehouse(_invoiceFromNexo.Magazyn);
            document.Positions = MapPositions(_invoiceFromNexo.Pozycje);
            document.DocumentStatusId = _invoiceFromNexo.StatusDokumentuId;
            document.DocumentStatus = GetStatus(_invoiceFromNexo.StatusDokumentu);
            document.Subtitle = _invoiceFromNexo.Podtytul;
            document.Comments = _invoiceFromNexo.Uwagi;
            document.ExternalNumber = _invoiceFromNexo.NumerZewnetrzny;

            return document;
        }

        /// <summary>
        /// Each call creates a new DocumentsTypes and looks up the id supplied to the constructor.
        /// </summary>
        private IDocumentType GetDocumentType()
        {
            return new DocumentsTypes().GetById(_documentTypeId);
        }

        private IDocumentStatus GetStatus(StatusDokumentu documentStatus)
        {
            DocumentStatusMapper _documentStatusMapper = new DocumentStatusMapper();
            return _documentStatusMapper.Map(documentStatus);
        }

        private IWarehouse GetWarehouse(Magazyn warehouse)
        {
            WarehouseMapper _warehouseMapper = new WarehouseMapper();
            return _warehouseMapper.Map(warehouse);
        }

        private IUser GetIssuer(Dokument documentFromNexo)
        {
            IUser user = null;

            // Both the nullable person id and that person's Uzytkownik must be set; a person
            // without an Uzytkownik gives a null issuer, not an error.
            if (documentFromNexo.WystawilaOsobaId != null && documentFromNexo.WystawilaOsoba.Uzytkownik != null)
            {
                UserMapper mapper = new UserMapper();
                user = mapper.Map(documentFromNexo.WystawilaOsoba.Uzytkownik);
            }

            return user;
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
        /// Every source position is fully mapped before the product filter, so a position without a
        /// product can still throw, for example when its unit is missing.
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
        /// Product is the first element AssortmentToProductsMapper yields for AsortymentAktualny,
        /// or null when it yields none; ProductId comes from AsortymentAktualnyId in either case.
        /// </summary>
        private IPosition MapPosition(PozycjaDokumentu positionFromNexo)
        {
            Position position = new Position();

            AssortmentToProductsMapper _assortmentMapper = new AssortmentToProductsMapper();
            IProduct product = _assortmentMapper.Map(positionFromNexo.AsortymentAktualny).FirstOrDefault();

            position.Id = positionFromNexo.Id;
            position.Product = product;
            position.ProductId = positionFromNexo.AsortymentAktualnyId;
            position.Quantity = positionFromNexo.Ilosc;
            // JednostkaMiaryAs and its JednostkaMiary are dereferenced without checks, and
            // MeasurmentUnitId is then read from the mapped unit.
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
