/*
 * Defines the data shapes and service contracts for reading and writing trading records: products,
 * prices, documents and their positions, contractors, warehouses, stock levels, VAT rates,
 * currencies, units and users. Each entity is an interface plus a plain class of auto-properties
 * that implements it with no logic. Most links between records appear twice, once as an id and
 * once as the navigation object. The service interfaces are gathered as get-only properties on
 * ITradingPrograms and hand entities back as sequences. Every service method takes an IUser, whose
 * SqlData carries database details, and that argument is the only per-call context the contracts
 * declare.
 */
namespace TradingPrograms.Data {

  /// <summary>
  /// Plain carrier for a group that a product points to through Product.AssortmentGroupId and
  /// Product.AssortmentGroup. Both members are settable and nothing checks them.
  /// </summary>
  public class AssortmentGroup : TradingPrograms.Data.IAssortmentGroup {

    public AssortmentGroup () {}

    public int Id { get; set; }
    public string Name { get; set; }
  }

  public interface IAssortmentGroup {

    int Id { get; set; }
    string Name { get; set; }
  }

  /// <summary>
  /// The only lookup offered for groups is a full listing. A caller holding
  /// Product.AssortmentGroupId has no direct lookup by id in this contract.
  /// </summary>
  public interface IAssortmentsGroups {
    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IAssortmentGroup> GetAll (
        TradingPrograms.Data.IUser subiektOperator);
  }

  /// <summary>
  /// The address is held both as one FullAddress string and as separate PostalCode, City, Street,
  /// HouseNumber and LocalNumber parts. The class never builds one from the others, so code that
  /// edits the parts must also set FullAddress if it relies on it. Name and FullName are likewise
  /// independent.
  /// </summary>
  public class Contractor : TradingPrograms.Data.IContractor {

    public Contractor () {}

    public int Id { get; set; }
    public string Name { get; set; }
    public string FullAddress { get; set; }
    public string NIP { get; set; }
    public string Symbol { get; set; }
    public string FullName { get; set; }
    public string PostalCode { get; set; }
    public string City { get; set; }
    public string Street { get; set; }
    public string HouseNumber { get; set; }
    public string LocalNumber { get; set; }
  }

  public interface IContractor {

    int Id { get; set; }
    string Name { get; set; }
    string FullAddress { get; set; }
    string NIP { get; set; }
    string Symbol { get; set; }
    string FullName { get; set; }
    string PostalCode { get; set; }
    string City { get; set; }
    string Street { get; set; }
    string HouseNumber { get; set; }
    string LocalNumber { get; set; }
  }

  /// <summary>
  /// GetById returns a sequence rather than one contractor, so callers must handle a result of any
  /// length. GetByName also gives a sequence.
  /// </summary>
  public interface IContractors {
    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IContractor> GetAll (
        TradingPrograms.Data.IUser user);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IContractor> GetById (
        int contractorId, TradingPrograms.Data.IUser user);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IContractor> GetByName (
        string name, TradingPrograms.Data.IUser user);
  }

  /// <summary>
  /// Identified by a Guid, unlike most entities here, which use int ids. Product.CurrencyId is a
  /// Guid to match.
  /// </summary>
  public class Currency : TradingPrograms.Data.ICurrency {

    public Currency () {}

    public System.Guid Id { get; set; }
    public string Name { get; set; }
    public string Symbol { get; set; }
  }

  public interface ICurrency {

    System.Guid Id { get; set; }
    string Name { get; set; }
    string Symbol { get; set; }
  }

  public interface ICurrencies {
    System.Collections.Generic.IEnumerable<TradingPrograms.Data.ICurrency> GetAll (
        TradingPrograms.Data.IUser user);
  }

  /// <summary>
  /// Each reference appears twice: as an id (WarehouseId, ContractorId, IssuerId, DocumentTypeId,
  /// DocumentStatusId) and as the matching object. They are independent auto-properties, so setting
  /// one leaves the other unchanged. Code that builds a document for IDocuments.Create or Update
  /// must keep both consistent itself.
  /// </summary>
  public class Document : TradingPrograms.Data.IDocument {

    /// <summary>
    /// The constructor sets nothing, so a new Document starts with null strings, null references
    /// and null Positions, and zero for WarehouseId and DocumentTypeId. A foreach over Positions
    /// before it is assigned would throw.
    /// </summary>
    public Document () {}

    public int Id { get; set; }
    public string Signature { get; set; }
    public System.Collections.Generic.IEnumerable<TradingPrograms.Data.IPosition> Positions { get; set; }
    public int WarehouseId { get; set; }
    public TradingPrograms.Data.IWarehouse Warehouse { get; set; }
    /// <summary>
    /// Nullable, so a document can carry no contractor. WarehouseId and DocumentTypeId are plain
    /// int and always hold some value.
    /// </summary>
    public int? ContractorId { get; set; }
    public TradingPrograms.Data.IContractor Contractor { get; set; }
    /// <summary>
    /// A string, matching the string Id of IUser rather than the int ids used by most other links.
    /// </summary>
    public string IssuerId { get; set; }
    public TradingPrograms.Data.IUser Issuer { get; set; }
    public int DocumentTypeId { get; set; }
    public TradingPrograms.Data.IDocumentType DocumentType { get; set; }
    /// <summary>
    /// Nullable. IDocumentStatus has no Id member, only IdInTradingProgram and DocumentTypeId, so
    /// code resolving this value has only those to compare against.
    /// </summary>
    public int? DocumentStatusId { get; set; }
    public TradingPrograms.Data.IDocumentStatus DocumentStatus { get; set; }
    public string Subtitle { get; set; }
    public string Comments { get; set; }
    public string ExternalNumber { get; set; }
  }

  public interface IDocument {

    int Id { get; set; }
    string Signature { get; set; }
    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IPosition> Positions { get; set; }
    int WarehouseId { get; set; }
    TradingPrograms.Data.IWarehouse Warehouse { get; set; }
    int? ContractorId { get; set; }
    TradingPrograms.Data.IContractor Contractor { get; set; }
    string IssuerId { get; set; }
    TradingPrograms.Data.IUser Issuer { get; set; }
    int DocumentTypeId { get; set; }
    TradingPrograms.Data.IDocumentType DocumentType { get; set; }
    int? DocumentStatusId { get; set; }
    TradingPrograms.Data.IDocumentStatus DocumentStatus { get; set; }
    string Subtitle { get; set; }
    string Comments { get; set; }
    string ExternalNumber { get; set; }
  }

  /// <summary>
  /// A status belongs to a document type through DocumentTypeId. That is the same kind of value
  /// IDocumentsStatuses.GetByDocumentType takes as documentTypeId.
  /// </summary>
  public class DocumentStatus : TradingPrograms.Data.IDocumentStatus {

    public DocumentStatus () {}

    public int IdInTradingProgram { get; set; }
    public string Name { get; set; }
    public int DocumentTypeId { get; set; }
  }

  public interface IDocumentStatus {

    int IdInTradingProgram { get; set; }
    string Name { get; set; }
    int DocumentTypeId { get; set; }
  }

  /// <summary>
  /// Has its own int Id and also a collection IdsInTradingProgram, so one type here can carry
  /// several numeric ids at once. Group and Shortcut are free strings with no constraint.
  /// </summary>
  public class DocumentType : TradingPrograms.Data.IDocumentType {

    public DocumentType () {}

    public int Id { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Null on a new instance, like every collection property in these classes, until a caller
    /// assigns it.
    /// </summary>
    public System.Collections.Generic.IEnumerable<int> IdsInTradingProgram { get; set; }
    public string Group { get; set; }
    public string Shortcut { get; set; }
  }

  public interface IDocumentType {

    int Id { get; set; }
    string Name { get; set; }
    System.Collections.Generic.IEnumerable<int> IdsInTradingProgram { get; set; }
    string Group { get; set; }
    string Shortcut { get; set; }
  }

  /// <summary>
  /// Every query takes a nullable documentTypeId first and returns a sequence. This includes
  /// GetById, so a lookup by id may yield any number of documents. Create, CreateBasedOn, Update
  /// and Print return void and give no value back to the caller.
  /// </summary>
  public interface IDocuments {

    void Create (
        TradingPrograms.Data.IDocument document, TradingPrograms.Data.IUser user);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocument> GetAll (
        int? documentTypeId, TradingPrograms.Data.IUser user);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocument> GetById (
        int? documentTypeId,
        int documentId,
        TradingPrograms.Data.IUser user );

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocument> GetByName (
        int? documentTypeId,
        string documentName,
        TradingPrograms.Data.IUser user);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocument> 
      GetByDateTime (
        int? documentTypeId,
        System.DateTime dateTimeFrom, System.DateTime dateTimeTo,
        TradingPrograms.Data.IUser user);

    /// <summary>
    /// Takes the new document, then the user, then the id of an existing document and an optional
    /// type id for it. Here the user comes second rather than last as in the other methods, so
    /// positional arguments must follow this order.
    /// </summary>
    void CreateBasedOn (
        TradingPrograms.Data.IDocument document,
        TradingPrograms.Data.IUser user,
        int baseDocumentId,
        int? baseDocumentTypeId);

    void Update (
        TradingPrograms.Data.IDocument document, TradingPrograms.Data.IUser user);

    void Print (
        TradingPrograms.Data.IDocument document, TradingPrograms.Data.IUser user);
  }

  /// <summary>
  /// GetById here also returns a sequence of statuses rather than a single one. GetByDocumentType
  /// takes a plain int, so a type id is required.
  /// </summary>
  public interface IDocumentsStatuses {

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocumentStatus> GetAll (
        TradingPrograms.Data.IUser user);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocumentStatus> GetById (
        int id, TradingPrograms.Data.IUser user);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocumentStatus> GetByDocumentType (
        int documentTypeId, TradingPrograms.Data.IUser user);
  }

  /// <summary>
  /// Unlike the other GetById methods in these contracts, GetById here returns a single
  /// IDocumentType rather than a sequence.
  /// </summary>
  public interface IDocumentsTypes {

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IDocumentType> GetAll (
        TradingPrograms.Data.IUser user);

    TradingPrograms.Data.IDocumentType GetById (
        int id, TradingPrograms.Data.IUser user);
  }

  /// <summary>
  /// Identify reports its outcome for the given user only as a bool, with no further detail.
  /// </summary>
  public interface IIdentification {

    bool Identify (TradingPrograms.Data.IUser user);
  }

  /// <summary>
  /// Referenced by int id from Position.MeasurmentUnitId and Product.BaseMeasurmentUnitId.
  /// </summary>
  public class MeasurmentUnit : TradingPrograms.Data.IMeasurmentUnit {

    public MeasurmentUnit () {}

    public int Id { get; set; }
    public string Name { get; set; }
    public string Symbol { get; set; }
  }

  public interface IMeasurmentUnit {

    int Id { get; set; }
    string Name { get; set; }
    string Symbol { get; set; }
  }

  public interface IMeasurmentsUnits {

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IMeasurmentUnit> GetAll (
        TradingPrograms.Data.IUser subiektOperator);
  }

  /// <summary>
  /// One line of a document. ProductId and MeasurmentUnitId are nullable, so a line can exist with
  /// neither set. PriceNetto and PriceBrutto are stored separately, and nothing here derives one
  /// from the other or from a VAT rate, so both must be set.
  /// </summary>
  public class Position : TradingPrograms.Data.IPosition {

    public Position () {}

    public int Id { get; set; }
    public int? ProductId { get; set; }
    public TradingPrograms.Data.IProduct Product { get; set; }
    /// <summary>
    /// Decimal, so fractional amounts such as 2.5 are representable. Like both prices, it defaults
    /// to zero on a new instance.
    /// </summary>
    public decimal Quantity { get; set; }
    public int? MeasurmentUnitId { get; set; }
    public TradingPrograms.Data.IMeasurmentUnit MeasurmentUnit { get; set; }
    public decimal PriceNetto { get; set; }
    public decimal PriceBrutto { get; set; }
    public bool IsDiscount { get; set; }
  }

  public interface IPosition {

    int Id { get; set; }
    int? ProductId { get; set; }
    TradingPrograms.Data.IProduct Product { get; set; }
    decimal Quantity { get; set; }
    int? MeasurmentUnitId { get; set; }
    TradingPrograms.Data.IMeasurmentUnit MeasurmentUnit { get; set; }
    decimal PriceNetto { get; set; }
    decimal PriceBrutto { get; set; }
    bool IsDiscount { get; set; }
  }

  /// <summary>
  /// One price at one price level, linked by PriceLevelId and PriceLevel. Netto, Brutto and
  /// PriceInWeightOrCapacityUnit are three independent decimals, and the class computes none of
  /// them from another.
  /// </summary>
  public class Price : TradingPrograms.Data.IPrice {

    public Price () {}

    public int Id { get; set; }
    public int PriceLevelId { get; set; }
    public TradingPrograms.Data.IPriceLevel PriceLevel { get; set; }
    public decimal Netto { get; set; }
    public decimal Brutto { get; set; }
    public decimal PriceInWeightOrCapacityUnit { get; set; }
  }

  public interface IPrice {

    int Id { get; set; }
    int PriceLevelId { get; set; }
    TradingPrograms.Data.IPriceLevel PriceLevel { get; set; }
    decimal Netto { get; set; }
    decimal Brutto { get; set; }
    decimal PriceInWeightOrCapacityUnit { get; set; }
  }

  public class PriceLevel : TradingPrograms.Data.IPriceLevel {

    public PriceLevel () {}

    public int Id { get; set; }
    public string Name { get; set; }
  }

  public interface IPriceLevel {

    int Id { get; set; }
    string Name { get; set; }
  }

  public interface IPricesLevels {

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IPriceLevel> GetAll (
        TradingPrograms.Data.IUser subiektOperator);
  }

  /// <summary>
  /// The links to unit, VAT rate and currency use non-nullable ids (BaseMeasurmentUnitId as int,
  /// VatRateId and CurrencyId as Guid). AssortmentGroupId is nullable, so only the group is
  /// optional at the type level. WarehouseStates and Prices hold per-warehouse quantities and
  /// per-level prices as collections.
  /// </summary>
  public class Product : TradingPrograms.Data.IProduct {

    public Product () {}

    public int Id { get; set; }
    public string Name { get; set; }
    public string Symbol { get; set; }
    /// <summary>
    /// A single decimal kept apart from the Prices collection. Nothing in the class relates the
    /// two.
    /// </summary>
    public decimal CadastralPrice { get; set; }
    public int BaseMeasurmentUnitId { get; set; }
    public TradingPrograms.Data.IMeasurmentUnit BaseMeasurmentUnit { get; set; }
    public string Description { get; set; }
    public string Barcode { get; set; }
    public int? AssortmentGroupId { get; set; }
    public TradingPrograms.Data.IAssortmentGroup AssortmentGroup { get; set; }
    public System.Guid VatRateId { get; set; }
    public TradingPrograms.Data.IVatRate VatRate { get; set; }
    public System.Collections.Generic.IEnumerable<TradingPrograms.Data.IWarehouseState> WarehouseStates { get; set; }
    public System.Collections.Generic.IEnumerable<TradingPrograms.Data.IPrice> Prices { get; set; }
    public System.Guid CurrencyId { get; set; }
    public TradingPrograms.Data.ICurrency Currency { get; set; }
    public string PKWIU { get; set; }
  }

  public interface IProduct {

    int Id { get; set; }
    string Name { get; set; }
    string Symbol { get; set; }
    decimal CadastralPrice { get; set; }
    int BaseMeasurmentUnitId { get; set; }
    TradingPrograms.Data.IMeasurmentUnit BaseMeasurmentUnit { get; set; }
    string Description { get; set; }
    string Barcode { get; set; }
    int? AssortmentGroupId { get; set; }
    TradingPrograms.Data.IAssortmentGroup AssortmentGroup { get; set; }
    System.Guid VatRateId { get; set; }
    TradingPrograms.Data.IVatRate VatRate { get; set; }
    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IWarehouseState> WarehouseStates { get; set; }
    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IPrice> Prices { get; set; }
    System.Guid CurrencyId { get; set; }
    TradingPrograms.Data.ICurrency Currency { get; set; }
    string PKWIU { get; set; }
  }

  /// <summary>
  /// Add is the only write method and returns void. This contract declares no update or delete for
  /// products. The lookups by id, name, barcode and symbol all return sequences, so even GetById
  /// can yield zero or several items.
  /// </summary>
  public interface IProducts {

    void Add (
        TradingPrograms.Data.IProduct product, TradingPrograms.Data.IUser subiektOperator);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IProduct> GetAll (
        TradingPrograms.Data.IUser subiektOperator);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IProduct> GetById (
        int productId, TradingPrograms.Data.IUser subiektOperator);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IProduct> GetByName (
        string name, TradingPrograms.Data.IUser subiektOperator);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IProduct> GetByBarcode (
        string barcode, TradingPrograms.Data.IUser subiektOperator);

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IProduct> GetBySymbol (
        string symbol, TradingPrograms.Data.IUser subiektOperator);
  }

  /// <summary>
  /// Holds the values used to reach a SQL database: server, database name, credentials and an
  /// integrated-security flag. It does not build or test a connection from them, and it is reached
  /// per call through IUser.SqlData.
  /// </summary>
  public class SqlUserData : TradingPrograms.Data.ISqlUserData {

    public SqlUserData () {}

    public string Server { get; set; }
    public string UserName { get; set; }
    public string UserPassword { get; set; }
    public string Database { get; set; }
    public bool IntegratedSecurity { get; set; }
  }

  public interface ISqlUserData {

    string Server { get; set; }
    string UserName { get; set; }
    string UserPassword { get; set; }
    string Database { get; set; }
    bool IntegratedSecurity { get; set; }
  }

  /// <summary>
  /// Repeats every IDocument member as its own auto-property rather than deriving from Document. It
  /// then adds a nullable link to a parent stocktaking, typed as plain IDocument. Because it is an
  /// IDocument, it can be passed to any IDocuments method.
  /// </summary>
  public class StocktakingPart : TradingPrograms.Data.IStocktakingPart, TradingPrograms.Data.IDocument {

    public StocktakingPart () {}

    public int Id { get; set; }
    public string Signature { get; set; }
    public System.Collections.Generic.IEnumerable<TradingPrograms.Data.IPosition> Positions { get; set; }
    public int WarehouseId { get; set; }
    public TradingPrograms.Data.IWarehouse Warehouse { get; set; }
    public int? ContractorId { get; set; }
    public TradingPrograms.Data.IContractor Contractor { get; set; }
    public string IssuerId { get; set; }
    public TradingPrograms.Data.IUser Issuer { get; set; }
    public int DocumentTypeId { get; set; }
    public TradingPrograms.Data.IDocumentType DocumentType { get; set; }
    public int? DocumentStatusId { get; set; }
    public TradingPrograms.Data.IDocumentStatus DocumentStatus { get; set; }
    public string Subtitle { get; set; }
    public string Comments { get; set; }
    public string ExternalNumber { get; set; }
    public int? StocktakingId { get; set; }
    public TradingPrograms.Data.IDocument Stocktaking { get; set; }
  }

  /// <summary>
  /// Extends IDocument, so anything accepting an IDocument also accepts a part. StocktakingId is
  /// nullable, so a part may have no parent set.
  /// </summary>
  public interface IStocktakingPart : TradingPrograms.Data.IDocument {

    int? StocktakingId { get; set; }
    TradingPrograms.Data.IDocument Stocktaking { get; set; }
  }

  /// <summary>
  /// Id is a string, matching IssuerId and ReceiverId. SqlData nests the database details that
  /// travel with every service call made with this user.
  /// </summary>
  public class User : TradingPrograms.Data.IUser {

    public User () {}

    public string Id { get; set; }
    public string Login { get; set; }
    public string Password { get; set; }
    public TradingPrograms.Data.ISqlUserData SqlData { get; set; }
  }

  public interface IUser {

    string Id { get; set; }
    string Login { get; set; }
    string Password { get; set; }
    TradingPrograms.Data.ISqlUserData SqlData { get; set; }
  }

  /// <summary>
  /// Returns users as IUser, the same type every service method takes as its context argument.
  /// </summary>
  public interface IUsers {

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IUser> GetAll (
        TradingPrograms.Data.IUser subiektOperator);
  }

  /// <summary>
  /// Value is a plain decimal with no scale fixed by the type. Price and Position store netto and
  /// brutto separately rather than computing them from it.
  /// </summary>
  public class VatRate : TradingPrograms.Data.IVatRate {

    public VatRate () {}

    public System.Guid Id { get; set; }
    public string Name { get; set; }
    public decimal Value { get; set; }
  }

  public interface IVatRate {

    System.Guid Id { get; set; }
    string Name { get; set; }
    decimal Value { get; set; }
  }

  public interface IVatRates {

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IVatRate> GetAll (
        TradingPrograms.Data.IUser subiektOperator);
  }

  /// <summary>
  /// The class is named WareHouse while its interface is IWarehouse. Code constructing one must use
  /// the class name as it stands.
  /// </summary>
  public class WareHouse : TradingPrograms.Data.IWarehouse {

    public WareHouse () {}

    public int Id { get; set; }
    public string Name { get; set; }
  }

  public interface IWarehouse {

    int Id { get; set; }
    string Name { get; set; }
  }

  public interface IWarehouses {

    System.Collections.Generic.IEnumerable<TradingPrograms.Data.IWarehouse> GetAll (
        TradingPrograms.Data.IUser subiektOperator);
  }

  /// <summary>
  /// The quantity held in one warehouse, reached through Product.WarehouseStates. The class has no
  /// product id, so the product is known only from the collection that holds it.
  /// </summary>
  public class WarehouseState : TradingPrograms.Data.IWarehouseState {

    public WarehouseState () {}

    public int Id { get; set; }
    public int WarehouseId { get; set; }
    public TradingPrograms.Data.IWarehouse Warehouse { get; set; }
    public decimal Quantity { get; set; }
  }

  public interface IWarehouseState {

    int Id { get; set; }
    int WarehouseId { get; set; }
    TradingPrograms.Data.IWarehouse Warehouse { get; set; }
    decimal Quantity { get; set; }
  }

  /// <summary>
  /// An IDocument with a second warehouse and a receiver. TargetWarehouseId is a plain int that
  /// always has a value, beside the document's own WarehouseId. ReceiverId is a string matching
  /// IUser.Id. Like StocktakingPart, it redeclares all IDocument members instead of deriving from
  /// Document.
  /// </summary>
  public class WarehouseTransfer : TradingPrograms.Data.IWarehouseTransfer, TradingPrograms.Data.IDocument {

    public WarehouseTransfer () {}

    public int Id { get; set; }
    public string Signature { get; set; }
    public System.Collections.Generic.IEnumerable<TradingPrograms.Data.IPosition> Positions { get; set; }
    public int WarehouseId { get; set; }
    public TradingPrograms.Data.IWarehouse Warehouse { get; set; }
    public int? ContractorId { get; set; }
    public TradingPrograms.Data.IContractor Contractor { get; set; }
    public string IssuerId { get; set; }
    public TradingPrograms.Data.IUser Issuer { get; set; }
    public int DocumentTypeId { get; set; }
    public TradingPrograms.Data.IDocumentType DocumentType { get; set; }
    public int? DocumentStatusId { get; set; }
    public TradingPrograms.Data.IDocumentStatus DocumentStatus { get; set; }
    public string Subtitle { get; set; }
    public string Comments { get; set; }
    public string ExternalNumber { get; set; }
    public int TargetWarehouseId { get; set; }
    public TradingPrograms.Data.IWarehouse TargetWarehouse { get; set; }
    public string ReceiverId { get; set; }
    public TradingPrograms.Data.IUser Receiver { get; set; }
  }

  /// <summary>
  /// Extends IDocument, so transfers go through the same IDocuments methods as other documents.
  /// </summary>
  public interface IWarehouseTransfer : TradingPrograms.Data.IDocument {

    int TargetWarehouseId { get; set; }
    TradingPrograms.Data.IWarehouse TargetWarehouse { get; set; }
    string ReceiverId { get; set; }
    TradingPrograms.Data.IUser Receiver { get; set; }
  }

  /// <summary>
  /// Gathers one service per entity area as get-only properties, so callers reach every operation
  /// through a single object. Documents is typed on IDocument, so StocktakingPart and
  /// WarehouseTransfer pass through it too.
  /// </summary>
  public interface ITradingPrograms {

    TradingPrograms.Data.IDocuments Documents { get; }

    TradingPrograms.Data.IProducts Products { get; }

    TradingPrograms.Data.IContractors Contractors { get; }

    TradingPrograms.Data.IWarehouses Warehouses { get; }

    TradingPrograms.Data.IPricesLevels PricesLevels { get; }

    TradingPrograms.Data.IVatRates VatRates { get; }

    TradingPrograms.Data.IAssortmentsGroups AssortmentsGroups { get; }

    TradingPrograms.Data.IUsers Users { get; }

    TradingPrograms.Data.IDocumentsTypes DocumentsTypes { get; }

    TradingPrograms.Data.IDocumentsStatuses DocumentsStatuses { get; }

    TradingPrograms.Data.IMeasurmentsUnits MeasurmentsUnits { get; }

    /// <summary>
    /// Exposed beside the data services. No service method here declares that Identify must be
    /// called first.
    /// </summary>
    TradingPrograms.Data.IIdentification Identification { get; }

    TradingPrograms.Data.ICurrencies Currencies { get; }
  }
}
