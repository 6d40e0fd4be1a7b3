/*
 * Stores document headers in the SQL Server Compact table dokumenty through the shared connection
 * Program.ConnectionCE, which must already be open because no method here opens it. Each
 * document's type, warehouse, destination warehouse and contractor are flattened into prefixed
 * columns. Add and Update fill these columns through one parameter builder, and reads rebuild the
 * nested objects through one row mapper. Every method creates and disposes its own command.
 * GetById swallows read errors and returns a default Document, while Add, Update, Delete,
 * DeleteAll and GetAll let exceptions reach the caller.
 */
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;


namespace ManagerNexoOnline.ClientApp.BazaDanych.Repositories
{
    class DocumentsRepository:IDocumentsRepository
    {
        /// <summary>
        /// The column list and the VALUES list must stay in the same order and use the same
        /// parameter names as GetSqlCommandForAddUpdateDocument; Id is left out because the table
        /// generates it and Add reads it back.
        /// </summary>
        readonly String AddQuery = "INSERT dokumenty (IdTradingProgram,Completion,Name,ExternalNumber,Comments,Subtitle,DocumentTypeIdTradingProgram,DocumentTypeName,WarehouseIdTradingProgram,WarehouseName,DestinationWarehouseIdTradingProgram,DestinationWarehouseName,ContractorIdTradingProgram,ContractorName,ContractorFullName,ContractorStreet,ContractorCity,ContractorPostalCode,ContractorNip) VALUES (@IdTradingProgram ,@Completion,@Name,@ExternalNumber,@Comments,@Subtitle,@DocumentTypeIdTradingProgram,@DocumentTypeName,@WarehouseIdTradingProgram,@WarehouseName,@DestinationWarehouseIdTradingProgram,@DestinationWarehouseName,@ContractorIdTradingProgram,@ContractorName,@ContractorFullName,@ContractorStreet,@ContractorCity,@ContractorPostalCode,@ContractorNip)";
        readonly String UpdateQuery = "UPDATE dokumenty SET  IdTradingProgram = @IdTradingProgram,Completion = @Completion,Name = @Name,ExternalNumber =@ExternalNumber,Comments = @Comments,Subtitle =@Subtitle,DocumentTypeIdTradingProgram = @DocumentTypeIdTradingProgram,DocumentTypeName = @DocumentTypeName,WarehouseIdTradingProgram = @WarehouseIdTradingProgram,WarehouseName = @WarehouseName,DestinationWarehouseIdTradingProgram = @DestinationWarehouseIdTradingProgram,DestinationWarehouseName = @DestinationWarehouseName,ContractorIdTradingProgram = @ContractorIdTradingProgram,ContractorName = @ContractorName,ContractorFullName = @ContractorFullName,ContractorStreet = @ContractorStreet,ContractorCity = @ContractorCity,ContractorPostalCode = @ContractorPostalCode,ContractorNip = @ContractorNip WHERE Id=@Id";
        /// <summary>
        /// Both SELECT texts must return every column that GetDocumentFromDataReader reads by name,
        /// otherwise the mapper throws for the missing column.
        /// </summary>
        readonly String GetByIdQuery = "SELECT            Id,IdTradingProgram,Completion,Name,ExternalNumber,Comments,Subtitle,DocumentTypeIdTradingProgram,DocumentTypeName,WarehouseIdTradingProgram,WarehouseName,DestinationWarehouseIdTradingProgram,DestinationWarehouseName,ContractorIdTradingProgram,ContractorName,ContractorFullName,ContractorStreet,ContractorCity,ContractorPostalCode,ContractorNip FROM dokumenty WHERE Id=@Id";
        readonly String GetAllQuery = "SELECT            Id,IdTradingProgram,Completion,Name,ExternalNumber,Comments,Subtitle,DocumentTypeIdTradingProgram,DocumentTypeName,WarehouseIdTradingProgram,WarehouseName,DestinationWarehouseIdTradingProgram,DestinationWarehouseName,ContractorIdTradingProgram,ContractorName,ContractorFullName,ContractorStreet,ContractorCity,ContractorPostalCode,ContractorNip FROM dokumenty";
        String DeleteQuery = "DELETE FROM dokumenty WHERE Id=@Id";
        /// <summary>
        /// Removes only rows whose Completion is 0 (false); rows with Completion set are kept.
        /// </summary>
        String DeleteAllQuery = "DELETE FROM dokumenty WHERE Completion=0";
        
        public DocumentsRepository()
        {
        }
        public void Add(Document document)
        {
            // Inserts the row, then reuses the same command on the same connection to fetch the
            // generated key and store it in document.Id, so the caller's object carries its new
            // key after the call.
            using(SqlCeCommand command = GetSqlCommandForAddUpdateDocument(this.AddQuery,Program.ConnectionCE, document))
            {
                
                command.ExecuteNonQuery();

                // @@IDENTITY gives the last identity value created on this connection, so it must
                // run straight after the insert; another insert on the connection in between would
                // return that row's key instead.
                command.CommandText = "SELECT @@IDENTITY";
                // Example: if the table assigned 42, document.Id becomes 42 and a later
                // Update(document) targets that row.
                document.Id = Convert.ToInt32(command.ExecuteScalar());
                command.Dispose();
            }
        }
        public void Update(Document document)
        {
            using(SqlCeCommand command = GetSqlCommandForAddUpdateDocument(this.UpdateQuery,Program.ConnectionCE, document))
            {
                // @Id is added after the shared parameters and is used only by the WHERE clause.
                command.Parameters.AddWithValue("@Id", document.Id);
                command.ExecuteNonQuery();
                command.Dispose();
            }
        }
        public void Delete(Int32 documentId)
        {
            // A documentId with no matching row deletes nothing and raises no error.
            using (SqlCeCommand command = new SqlCeCommand(this.DeleteQuery, Program.ConnectionCE))
            {
                command.Parameters.AddWithValue("@Id", documentId);
                command.ExecuteNonQuery();
                command.Dispose();
            }
        }
        public void DeleteAll()
        {
            using (SqlCeCommand command = new SqlCeCommand(this.DeleteAllQuery, Program.ConnectionCE))
            {
                command.ExecuteNonQuery();
                command.Dispose();
            }
        }
        /// <summary>
        /// Binds every INSERT/UPDATE parameter from the document and reaches into DocumentType,
        /// Warehouse, DestinationWarehouse and Contractor, so all four must be non-null or a
        /// NullReferenceException is thrown; the caller owns the returned command and disposes it.
        /// </summary>
        private SqlCeCommand GetSqlCommandForAddUpdateDocument(String query, SqlCeConnection sqlConnection, Document document)
        {
            SqlCeCommand command = new SqlCeCommand(query, sqlConnection);
            command.Parameters.AddWithValue("@IdTradingProgram", document.IdTradingProgram);
            command.Parameters.AddWithValue("@Completion", document.Completion);
            command.Parameters.AddWithValue("@Name", document.Name);
            command.Parameters.AddWithValue("@ExternalNumber", document.ExternalNumber);
            command.Parameters.AddWithValue("@Comments", document.Comments);
            command.Parameters.AddWithValue("@Subtitle", document.Subtitle);
            command.Parameters.AddWithValue("@DocumentTypeIdTradingProgram", document.DocumentType.IdTradingProgram);
            command.Parameters.AddWithValue("@DocumentTypeName", document.DocumentType.Name);
            command.Parameters.AddWithValue("@WarehouseIdTradingProgram", document.Warehouse.IdTradingProgram);
            command.Parameters.AddWithValue("@WarehouseName", document.Warehouse.Name);
            command.Parameters.AddWithValue("@DestinationWarehouseIdTradingProgram", document.DestinationWarehouse.IdTradingProgram);
            command.Parameters.AddWithValue("@DestinationWarehouseName", document.DestinationWarehouse.Name);
            command.Parameters.AddWithValue("@ContractorIdTradingProgram", document.Contractor.IdTradingProgram);
            command.Parameters.AddWithValue("@ContractorName", document.Contractor.Name);
            command.Parameters.AddWithValue("@ContractorFullName", document.Contractor.FullName);
            command.Parameters.AddWithValue("@ContractorStreet", document.Contractor.Street);
            command.Parameters.AddWithValue("@ContractorCity", document.Contractor.City);
            command.Parameters.AddWithValue("@ContractorPostalCode", document.Contractor.PostalCode);
            command.Parameters.AddWithValue("@ContractorNip", document.Contractor.Nip);
            return command;
        }
        public Document GetById(Int32 documentId)
        {
            // The fresh Document is replaced only when a row is read, so an unknown Id and any
            // exception during the read (swallowed by the empty catch) both return this default
            // Document rather than null.
            Document document = new Document();
            using(SqlCeCommand command = new SqlCeCommand(this.GetByIdQuery,Program.ConnectionCE))
            {
                command.Parameters.AddWithValue("@Id", documentId);
                try
                {
                    SqlCeDataReader reader = command.ExecuteReader();
                    if(reader.Read())
                    {
                        document = GetDocumentFromDataReader(reader);
                    }
                    reader.Close();
                }
                catch(Exception)
                {
                }
                finally
                {
                    command.Dispose();
                }
            }
            return document;
        }
        public List<Document> GetAll()
        {
            List<Document> documentsToReturn = new List<Document>();
            // Rows come back in the order the engine returns them; an empty table gives an empty
            // list, and unlike GetById any read error reaches the caller.
            using(SqlCeCommand command = new SqlCeCommand(this.GetAllQuery,Program.ConnectionCE))
            {
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Document doc = GetDocumentFromDataReader(reader);
                    documentsToReturn.Add(doc);
                }
                reader.Close();
                command.Dispose();
            }
            return documentsToReturn;
        }
        private Document GetDocumentFromDataReader(SqlCeDataReader sqlDataReader)
        {
            // Id, Completion and every IdTradingProgram column are cast directly, so a NULL in any
            // of them throws InvalidCastException; text columns go through ToString, which turns a
            // NULL (DBNull) into an empty string. The nested blocks such as DocumentType = { ... }
            // create no objects: they set properties on instances that Document's constructor must
            // already have made.
            Document document = new Document
            {
                Id = (Int32)sqlDataReader["Id"],
                IdTradingProgram = (Int32)sqlDataReader["IdTradingProgram"],
                Completion = (Boolean)sqlDataReader["Completion"],
                Name = sqlDataReader["Name"].ToString(),
                ExternalNumber = sqlDataReader["ExternalNumber"].ToString(),
                Comments = sqlDataReader["Comments"].ToString(),
                Subtitle = sqlDataReader["Subtitle"].ToString(),
                DocumentType =
                {
                    IdTradingProgram = (Int32)sqlDataReader["DocumentTypeIdTradingProgram"],
                    Name = sqlDataReader["DocumentTypeName"].ToString()
                },
                Warehouse =
                {
                    IdTradingProgram = (Int32)sqlDataReader["WarehouseIdTradingProgram"],
                    Name = sqlDataReader["WarehouseName"].ToString()
                },
                DestinationWarehouse =
                {
                    IdTradingProgram = (Int32)sqlDataReader["DestinationWarehouseIdTradingProgram"],
                    Name = sqlDataReader["DestinationWarehouseName"].ToString()
                },
                Contractor =
                {
                    IdTradingProgram = (Int32)sqlDataReader["ContractorIdTradingProgram"],
                    Name = sqlDataReader["ContractorName"].ToString(),
                    FullName = sqlDataReader["ContractorFullName"].ToString(),
                    Street = sqlDataReader["ContractorStreet"].ToString(),
                    City = sqlDataReader["ContractorCity"].ToString(),
                    PostalCode = sqlDataReader["ContractorPostalCode"].ToString(),
                    Nip = sqlDataReader["ContractorNip"].ToString()
                }
            };
            return document;
        }
    }
}
