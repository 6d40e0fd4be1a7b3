/*
 * Creates the local SQL Server Compact file mgtol.sdf in the application folder, with a documents
 * table and a positions table, when the file does not exist yet. It works through the shared
 * Program.ConnectionCE, which the constructor reads, so InitDatabase must assign that connection
 * before a Database is built. Create makes the file with SqlCeEngine, opens the shared connection,
 * runs both create-table scripts through ExecuteSqlCommand, and closes it again. On any exception
 * it closes the connection, shows the error, tries to delete the partly made file and returns
 * false.
 */
using System;

using System.IO;
using CustomMessageBox;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using ManagerNexoOnline.ClientApp.Klasy;

namespace ManagerNexoOnline.ClientApp.BazaDanych
{
    public class Database
    {
        /// <summary>
        /// A reference to the shared Program.ConnectionCE rather than a new connection, so Open and
        /// Close here change the state every other user of it sees.
        /// </summary>
        private SqlCeConnection _sqlConnection;         
        /// <summary>
        /// Must name the same file as the Data Source in the connection string built by
        /// InitDatabase; both join ApplicationPath with mgtol.sdf, otherwise File.Exists would test
        /// a different file than the engine creates.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// Each document row holds its own identity Id plus trading-program ids alongside copied
        /// names for its type, source and destination warehouse and contractor.
        /// </summary>
        public static string DOKUMENTY = "create table dokumenty (" +
                                                                "Id int IDENTITY(1,1), " +
                                        		                "IdTradingProgram int, " +
                                        		                "Completion bit," + 
                                                                "Name nvarchar (30) not null, " +      
                                                                "ExternalNumber nvarchar (50)," + 
                                                                "Comments nvarchar(500)," + 
                                                                "Subtitle nvarchar(40)," + 
                                                                    
                                                                "DocumentTypeIdTradingProgram int," +
                                                                "DocumentTypeName nvarchar (3), " + 

                                                                "WarehouseIdTradingProgram  int," +
                                                                "WarehouseName nvarchar (40)," +

                                                                "DestinationWarehouseIdTradingProgram int," +
                                                                "DestinationWarehouseName nvarchar (40)," +
                                                                
                                                                "ContractorIdTradingProgram int," +
                                                                "ContractorName nvarchar (255)," +
                                                                "ContractorFullName nvarchar (255)," +
                                                                "ContractorStreet nvarchar (50)," +
                                                                "ContractorCity nvarchar (50)," +
                                                                "ContractorPostalCode nvarchar (20)," +
                                                                "ContractorNip nvarchar (20)"                                                                  
                                                            	+ ")";


        private static string POZYCJE = "create table pozycje (" +
                                        "Id int IDENTITY(1,1), " +
                                        "IdTradingProgram int, " +                                      
                                        "ToDocumentId int, " +                                    
                                        "Quantity money, " +                                       
                                        "QuantityAlreadyCompleted money," +                                        
                                        
                                        "ProductIdTradingProgram int, "+
                                        "ProductName nvarchar (100), " +
                                        "ProductSymbol nvarchar (60), " +
                                        "ProductDescription nvarchar (255)," +
                                        "ProductBarcode nvarchar (30), " +

                                        "CadastralPrice money, " +
                                        "PriceNetto money, "+
                                        "PriceBrutto money, " +

                                        "MeasurmentUnit nvarchar (60), " +
                                        "WarehouseState money" +                                          
                                        ")";

        public Database()
        {
            _sqlConnection = Program.ConnectionCE;
            _fileName = Program.ApplicationPath + "\\" + "mgtol.sdf";     

        }

        /// <summary>
        /// Sprawdza czy plik istnieje jeżeli nie to go tworzy wraz z tablicami
        /// </summary>
        public bool Create()
        {               
            bool result = true;

            // An existing file is taken as complete: its tables are not checked, so a file lacking
            // them is left alone and Create still returns true.
            if (File.Exists(_fileName) == false)
            {
                try
                {                   
                    SqlCeEngine engine = new SqlCeEngine(_sqlConnection.ConnectionString);
                    // CreateDatabase makes the file named by the connection string's Data Source.
                    engine.CreateDatabase();

                    // Both create-table scripts run while the shared connection is open.
                    _sqlConnection.Open();

                    new ExecuteSqlCommand().ExecuteNonQuery(DOKUMENTY);
                    new ExecuteSqlCommand().ExecuteNonQuery(POZYCJE);
                   
                    _sqlConnection.Close();
                }
                catch (Exception e)
                {
                    // Close also runs when the failure happened before Open, for example in
                    // CreateDatabase.
                    _sqlConnection.Close();
                    new cMessageBox("Nie powiodło się utworzenie pliku bazy danych.\n" + e.Message, MessageBoxButtons.OK, "Błąd");

                    try
                    {
                        // Removing the partial file makes File.Exists false on the next run, so
                        // creation is tried again; an error while deleting is swallowed and the
                        // result stays false.
                        File.Delete(_fileName); 
                    }
                    catch {                     
                    }

                    result = false;
                }
            }           

            return result;
        }
    }
}
