/*
 * Plain data record for a document type: its numeric identifiers, its name, and three flags that
 * say whether a document of this type needs a contractor, a destination warehouse or an external
 * number.
 */
using System;

namespace ManagerNexoOnline.ClientApp.BazaDanych.Models
{
    public class DocumentType
    {
        public int Id { get; set; }
        public int IdTradingProgram { get; set; }
        public String Name { get; set; }
        public Boolean RequireContractor { get; set; }
        public Boolean RequireDestinationWarehouse { get; set; }
        public Boolean RequireExternalNumber { get; set; }

        /// <summary>
        /// Starts both identifiers at -1 and Name at an empty string; the three Require flags keep
        /// the default false.
        /// </summary>
        public DocumentType()
        {
            Id = -1;
            IdTradingProgram = -1;
            Name = String.Empty;
        }
    }
}
