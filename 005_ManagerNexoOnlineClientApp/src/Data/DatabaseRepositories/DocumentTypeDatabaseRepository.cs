/*
 * Provides the fixed list of document types the client works with, without any database or server
 * call. Each entry carries a local Id, the matching NexoDocumentsTypes value and its enum name. It
 * also holds three flags that say whether the type needs a contractor, a destination warehouse or
 * an external number.
 */
using System.Collections.Generic;
using ManagerNexoOnline.ClientApp.BazaDanych.Models;
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp.Data.DatabaseRepositories
{
    class DocumentTypeDatabaseRepository
    {

        /// <summary>
        /// Builds a new list of twelve entries on every call, so callers may change it freely. The
        /// info argument is never touched, so no error is ever reported.
        /// </summary>
        public ICollection<DocumentType> GetAll(ref ServiceInfo info)
        {
            // Name is the enum member's ToString, so renaming an enum member changes the displayed
            // name. Six types need a contractor: FS, ZK, FZ, WZ, PZ and ZD.
            return new List<DocumentType>
            {
                new DocumentType {
                    // Ids run 0 to 11 in list order and are separate from IdTradingProgram, which
                    // takes its number from the enum. Code that looks types up should not mix the
                    // two.
                    Id = 0,
                    IdTradingProgram = (int)NexoDocumentsTypes.FS,
                    Name = NexoDocumentsTypes.FS.ToString(),
                    RequireContractor = true,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 1,
                    IdTradingProgram = (int)NexoDocumentsTypes.ZK,
                    Name = NexoDocumentsTypes.ZK.ToString(),
                    RequireContractor = true,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 2,
                    IdTradingProgram = (int)NexoDocumentsTypes.PW,
                    Name = NexoDocumentsTypes.PW.ToString(),
                    RequireContractor = false,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 3,
                    IdTradingProgram = (int)NexoDocumentsTypes.FZ,
                    Name = NexoDocumentsTypes.FZ.ToString(),
                    RequireContractor = true,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = true
                },
                new DocumentType {
                    Id = 4,
                    IdTradingProgram = (int)NexoDocumentsTypes.WZ,
                    Name = NexoDocumentsTypes.WZ.ToString(),
                    RequireContractor = true,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 5,
                    IdTradingProgram = (int)NexoDocumentsTypes.IW,
                    Name = NexoDocumentsTypes.IW.ToString(),
                    RequireContractor = false,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 6,
                    IdTradingProgram = (int)NexoDocumentsTypes.IS,
                    Name = NexoDocumentsTypes.IS.ToString(),
                    RequireContractor = false,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 7,
                    IdTradingProgram = (int)NexoDocumentsTypes.MMW,
                    Name = NexoDocumentsTypes.MMW.ToString(),
                    RequireContractor = false,
                    RequireDestinationWarehouse = true,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 8,
                    IdTradingProgram = (int)NexoDocumentsTypes.PZ,
                    Name = NexoDocumentsTypes.PZ.ToString(),
                    RequireContractor = true,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 9,
                    IdTradingProgram = (int)NexoDocumentsTypes.PA,
                    Name = NexoDocumentsTypes.PA.ToString(),
                    RequireContractor = false,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 10,
                    IdTradingProgram = (int)NexoDocumentsTypes.RW,
                    Name = NexoDocumentsTypes.RW.ToString(),
                    RequireContractor = false,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                },
                new DocumentType {
                    Id = 11,
                    IdTradingProgram = (int)NexoDocumentsTypes.ZD,
                    Name = NexoDocumentsTypes.ZD.ToString(),
                    RequireContractor = true,
                    RequireDestinationWarehouse = false,
                    RequireExternalNumber = false
                }
            };
        }
    }
}
