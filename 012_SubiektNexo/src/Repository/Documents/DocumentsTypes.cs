/*
 * Defines the program's own numbering of twelve document kinds and a fixed catalog that describes
 * each one. The selector, the getter and the per-type classes cast Types members to int and rely
 * on those values equaling the catalog Ids. Each entry pairs an Id with a display name, a Shortcut
 * equal to the enum member name, a Group and a list of IdsInTradingProgram. The Group equals the
 * class name that DocumentsGetter switches on. Every lookup builds the catalog again from scratch.
 */
using System.Collections.Generic;
using System.Linq;
using TradingPrograms.Data;

namespace SubiektNexo.Repository.Documents
{
    internal class DocumentsTypes
    {
        /// <summary>
        /// Only FS is set explicitly, and the rest count up from it, giving ZK=2, PW=3 and so on
        /// through ZD=12. Inserting or reordering members shifts every later value and breaks the
        /// match with the catalog Ids.
        /// </summary>
        public enum Types
        {
            FS = 1,
            ZK,
            PW,
            FZ,
            WZ,
            IW,
            IS,
            MMW,
            PZ,
            PA,
            RW,
            ZD
        }

        public IEnumerable<IDocumentType> GetAll()
        {
            return GetDocumentsTypes();
        }

        /// <summary>
        /// Returns null for any id outside 1–12, such as the 0 that DocumentsGetter can produce.
        /// </summary>
        public IDocumentType GetById(int id)
        {
            return GetDocumentsTypes().Where(p => p.Id == id).FirstOrDefault();

        }

        /// <summary>
        /// The == comparison is ordinal and case-sensitive, so "fs" returns null while "FS" returns
        /// the sales invoice entry.
        /// </summary>
        public IDocumentType GetByShortcut(string shortcut)
        {
            return GetDocumentsTypes().Where(p => p.Shortcut == shortcut).FirstOrDefault();
        }

        /// <summary>
        /// A new list and new entries are built on each call, so changing a returned entry does not
        /// affect later lookups.
        /// </summary>
        private IEnumerable<IDocumentType> GetDocumentsTypes()
        {
            return new List<IDocumentType>
            {
                new DocumentType()
                {
                // FS and PA share the DokumentDS group and the same IdsInTradingProgram. Some
                // numbers also appear under two entries, for example PW and PZ, or WZ and RW.
                // Neither Group nor these lists alone pick out a single entry; Id and Shortcut do.
                Id = 1,
                Name = "Faktura Sprzedaży",
                IdsInTradingProgram = new List<int>() { 64, 576 },
                Group = "DokumentDS",
                Shortcut = "FS"
                },

                new DocumentType()
                {
                Id = 2,
                Name = "Zamówienie od Klienta",
                IdsInTradingProgram = new List<int>() {  1 },
                Group = "DokumentZK",
                Shortcut = "ZK"
                },

                new DocumentType()
                {
                Id = 3,
                Name = "Przychód Wewnętrzny",
                IdsInTradingProgram = new List<int>() { 128, 524440 },
                Group = "DokumentPW",
                Shortcut = "PW"
                },
                
                new DocumentType()
                {
                Id = 4,
                Name = "Faktura Zakupu",
                IdsInTradingProgram = new List<int>() { 1024, 3072 },
                Group = "DokumentDZ",
                Shortcut = "FZ"
                },

                new DocumentType()
                {
                Id = 5,
                Name = "Wydanie Zewnętrzne",
                IdsInTradingProgram = new List<int>() { 4, 1048868 },
                Group = "DokumentWZ",
                Shortcut = "WZ"
                },

                new DocumentType()
                {
                Id = 6,
                Name = "Inwentaryzacja",
                IdsInTradingProgram = new List<int>() { 131072 },
                Group = "Inwentaryzacja",
                Shortcut = "IW"
                },

                new DocumentType()
                {
                Id = 7,
                Name = "Spis Inwentaryzacyjny",
                IdsInTradingProgram = new List<int>() { 65536 },
                Group = "SpisInwentaryzacyjny",
                Shortcut = "IS"
                },

                new DocumentType()
                {
                Id = 8,
                Name = "Wydanie Międzymagazynowe",
                IdsInTradingProgram = new List<int>() { 4096 },
                Group = "DokumentMMW",
                Shortcut = "MMW"
                },

                new DocumentType()
                {
                Id = 9,
                Name = "Przyjęcie Zewnętrzne",
                IdsInTradingProgram = new List<int>() { 8, 524440 },
                Group = "DokumentPZ",
                Shortcut = "PZ"
                },
                
                new DocumentType()
                {
                Id = 10,
                Name = "Paragon",
                IdsInTradingProgram = new List<int>() { 64, 576 },
                Group = "DokumentDS",
                Shortcut = "PA"
                },

                new DocumentType()
                {
                Id = 11,
                Name = "Rozchód Wewnętrzny",
                IdsInTradingProgram = new List<int>() { 256, 1048868 },
                Group = "DokumentRW",
                Shortcut = "RW"
                },
                
                new DocumentType()
                {
                Id = 12,
                Name = "Zamówienie do Dostawcy",
                IdsInTradingProgram = new List<int>() { 2 },
                Group = "DokumentZD",
                Shortcut = "ZD"
                }
            };
        }
    }
}
