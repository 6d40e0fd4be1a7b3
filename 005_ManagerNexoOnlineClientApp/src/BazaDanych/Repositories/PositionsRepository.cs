/*
 * Stores and loads document positions in the pozycje table of the SQL Server CE database, using
 * the shared Program.ConnectionCE. Add and Update both build their command through
 * GetSqlCommandForAddUpdatePosition, which copies the position's own fields and its Product's
 * fields into one flat row. Update then appends @Id for its WHERE clause. GetById and
 * GetAllForDocument read rows back through GetPositionFromDataReader, which refills the position
 * and its Product from the same columns. No method here opens or closes the connection, so it must
 * be open before any of them runs.
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;

namespace ManagerNexoOnline.ClientApp.BazaDanych.Repositories
{
    class PositionsRepository
    {
        /// <summary>
        /// The column lists of these statements must stay in step with each other, with the
        /// parameter names in GetSqlCommandForAddUpdatePosition and with the column names in
        /// GetPositionFromDataReader, because a mismatch only shows up at run time.
        /// </summary>
        private readonly string AddQuery = "INSERT pozycje (IdTradingProgram,ToDocumentId,Quantity,QuantityAlreadyCompleted,ProductIdTradingProgram ,ProductName,ProductSymbol,ProductDescription,ProductBarcode,CadastralPrice,PriceNetto,PriceBrutto,MeasurmentUnit,WarehouseState) VALUES (@IdTradingProgram ,@ToDocumentId,@Quantity,@QuantityAlreadyCompleted,@ProductIdTradingProgram ,@ProductName,@ProductSymbol,@ProductDescription,@ProductBarcode,@CadastralPrice,@PriceNetto,@PriceBrutto,@MeasurmentUnit,@WarehouseState)";
        /// <summary>
        /// Every column except Id is overwritten. An Id that matches no row changes nothing and
        /// raises no error, because the affected-row count from ExecuteNonQuery is ignored.
        /// </summary>
        private readonly string UpdateQuery = "UPDATE pozycje SET  IdTradingProgram = @IdTradingProgram,ToDocumentId = @ToDocumentId,Quantity = @Quantity,QuantityAlreadyCompleted =@QuantityAlreadyCompleted,ProductIdTradingProgram = @ProductIdTradingProgram,ProductName =@ProductName,ProductSymbol = @ProductSymbol,ProductDescription = @ProductDescription,ProductBarcode = @ProductBarcode,CadastralPrice = @CadastralPrice,PriceNetto = @PriceNetto,PriceBrutto = @PriceBrutto,MeasurmentUnit = @MeasurmentUnit,WarehouseState = @WarehouseState WHERE Id=@Id";
        private readonly string GetByIdQuery = "SELECT            Id,IdTradingProgram,ToDocumentId,Quantity,QuantityAlreadyCompleted,ProductIdTradingProgram,ProductName,ProductSymbol,ProductDescription,ProductBarcode,CadastralPrice,PriceNetto,PriceBrutto,MeasurmentUnit,WarehouseState FROM pozycje WHERE Id=@Id";
        private readonly string GetAllForDocumentQuery = "SELECT  Id,IdTradingProgram,ToDocumentId,Quantity,QuantityAlreadyCompleted,ProductIdTradingProgram,ProductName,ProductSymbol,ProductDescription,ProductBarcode,CadastralPrice,PriceNetto,PriceBrutto,MeasurmentUnit,WarehouseState FROM pozycje WHERE ToDocumentId=@ToDocumentId";
        string DeleteQuery = "DELETE FROM pozycje WHERE Id=@Id";

        public void Add(Position position)
        {
            using (SqlCeCommand sqlCommand = GetSqlCommandForAddUpdatePosition(AddQuery, Program.ConnectionCE, position))
            {
                sqlCommand.ExecuteNonQuery();
            }
        }

        public void Update(Position position)
        {
            using (SqlCeCommand sqlCommand = GetSqlCommandForAddUpdatePosition(UpdateQuery, Program.ConnectionCE, position))
            {
                // Only UPDATE needs @Id, so it is added after the fourteen parameters that both
                // statements share.
                sqlCommand.Parameters.AddWithValue("@Id", position.Id);
                sqlCommand.ExecuteNonQuery();
            }
        }

        public void Delete(int positionId)
        {
            using (SqlCeCommand sqlCommand = new SqlCeCommand(DeleteQuery, Program.ConnectionCE))
            {
                sqlCommand.Parameters.AddWithValue("@Id", positionId);
                sqlCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns a command that is not yet disposed, so the caller must wrap it in using. Product
        /// fields are read directly, so a position whose Product is null throws
        /// NullReferenceException here, before anything is sent.
        /// </summary>
        private SqlCeCommand GetSqlCommandForAddUpdatePosition(string query, SqlCeConnection sqlConnection, Position position)
        {
            SqlCeCommand sqlCommand = new SqlCeCommand(query, sqlConnection);
            sqlCommand.Parameters.AddWithValue("@IdTradingProgram", position.IdTradingProgram);
            sqlCommand.Parameters.AddWithValue("@ToDocumentId", position.ToDocumentId);
            sqlCommand.Parameters.AddWithValue("@Quantity", position.Quantity);
            sqlCommand.Parameters.AddWithValue("@QuantityAlreadyCompleted", position.QuantityAlreadyCompleted);
            sqlCommand.Parameters.AddWithValue("@ProductIdTradingProgram", position.Product.IdTradingProgram);
            sqlCommand.Parameters.AddWithValue("@ProductName", position.Product.Name);
            sqlCommand.Parameters.AddWithValue("@ProductSymbol", position.Product.Symbol);
            sqlCommand.Parameters.AddWithValue("@ProductDescription", position.Product.Description);
            sqlCommand.Parameters.AddWithValue("@ProductBarcode", position.Product.Barcode);
            sqlCommand.Parameters.AddWithValue("@CadastralPrice", position.Product.CadastralPrice);
            sqlCommand.Parameters.AddWithValue("@PriceNetto", position.Product.PriceNetto);
            sqlCommand.Parameters.AddWithValue("@PriceBrutto", position.Product.PriceBrutto);
            sqlCommand.Parameters.AddWithValue("@MeasurmentUnit", position.Product.MeasurmentUnit);
            sqlCommand.Parameters.AddWithValue("@WarehouseState", position.Product.WarehouseState);

            return sqlCommand;
        }

        public Position GetById(int positionId)
        {
            // If no row has the given Id, this freshly constructed Position is returned instead of
            // null, with whatever defaults its constructor sets. A null check therefore cannot
            // detect a missing row.
            Position position = new Position();
            using (SqlCeCommand sqlCommand = new SqlCeCommand(GetByIdQuery, Program.ConnectionCE))
            {
                sqlCommand.Parameters.AddWithValue("@Id", positionId);
                SqlCeDataReader sqlDataReader = sqlCommand.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    position = GetPositionFromDataReader(sqlDataReader);
                }
                sqlDataReader.Close();
            }

            return position;
        }

        /// <summary>
        /// Returns an empty list, not null, when the document has no positions. The query has no
        /// ORDER BY, so rows come in whatever order the database returns them.
        /// </summary>
        public List<Position> GetAllForDocument(int documentId)
        {
            List<Position> positions = new List<Position>();

            using (SqlCeCommand sqlCommand = new SqlCeCommand(GetAllForDocumentQuery, Program.ConnectionCE))
            {
                sqlCommand.Parameters.AddWithValue("@ToDocumentId", documentId);
                SqlCeDataReader sqlDataReader = sqlCommand.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    var position = GetPositionFromDataReader(sqlDataReader);
                    positions.Add(position);
                }
                sqlDataReader.Close();
            }

            return positions;
        }

        /// <summary>
        /// The int and decimal columns are unboxed with direct casts, so a NULL (DBNull) in any of
        /// them throws InvalidCastException. The string columns turn NULL into an empty string
        /// through ToString.
        /// </summary>
        private Position GetPositionFromDataReader(SqlCeDataReader sqlDataReader)
        {
            // Product = { ... } without new is a nested object initializer. It sets properties on
            // the Product that the Position constructor already created, so a Position without one
            // throws NullReferenceException here.
            return new Position()
            {
                Id = (int)sqlDataReader["Id"],
                IdTradingProgram = (int)sqlDataReader["IdTradingProgram"],
                ToDocumentId = (int)sqlDataReader["ToDocumentId"],
                Quantity = (decimal)sqlDataReader["Quantity"],
                QuantityAlreadyCompleted = (decimal)sqlDataReader["QuantityAlreadyCompleted"],
                Product =
                {
                    IdTradingProgram = (int)sqlDataReader["ProductIdTradingProgram"],
                    Name = sqlDataReader["ProductName"].ToString(),
                    Symbol = sqlDataReader["ProductSymbol"].ToString(),
                    Description = sqlDataReader["ProductDescription"].ToString(),
                    Barcode = sqlDataReader["ProductBarcode"].ToString(),
                    CadastralPrice = (decimal)sqlDataReader["CadastralPrice"],
                    PriceNetto = (decimal)sqlDataReader["PriceNetto"],
                    PriceBrutto = (decimal)sqlDataReader["PriceBrutto"],
                    MeasurmentUnit = sqlDataReader["MeasurmentUnit"].ToString(),
                    WarehouseState = (decimal)sqlDataReader["WarehouseState"],
                }
            };
        }
    }
}
