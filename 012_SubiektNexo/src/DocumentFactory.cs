/*
 * Maps a numeric document type id to the SubiektNexoDocument subclass that handles it, and builds
 * that object with the operator passed in. SubiektNexoDocuments creates a fresh factory for each
 * call and runs one operation on the object it returns, so no state is kept between requests. A
 * null id, or any id outside 1 to 12, falls back to UnspecifedDocument, so Get never returns null.
 */
using SubiektNexo.Repository.Documents;

namespace SubiektNexo
{
    internal class DocumentFactory
    {
        /// <summary>
        /// Builds a new document object on every call. The default assigned first is what the
        /// caller receives when no case matches.
        /// </summary>
        internal SubiektNexoDocument Get(int? documentTypeId, TradingPrograms.Data.IUser subiektOperator)
        {
            SubiektNexoDocument document = new UnspecifedDocument(subiektOperator);
            if (documentTypeId != null)
            {
                // The cases are written out of numeric order (7 comes before 6 and 5), but switch
                // matches by value, so the order has no effect. For example, documentTypeId 5
                // yields WZ, and 13 keeps the default.
                switch (documentTypeId)
                {
                    case 1:
                    {
                        document = new FS(subiektOperator);
                        break;
                    }

                    case 2:
                    {
                        document = new ZK(subiektOperator);
                        break;
                    }

                    case 3:
                    {
                        document = new PW(subiektOperator);
                        break;
                    }

                    case 4:
                    {
                        document = new FZ(subiektOperator);
                        break;
                    }

                    case 7:
                    {
                        document = new IS(subiektOperator);
                        break;
                    }

                    case 6:
                    {
                        document = new IW(subiektOperator);
                        break;
                    }

                    case 5:
                    {
                        document = new WZ(subiektOperator);
                        break;
                    }

                    case 8:
                    {
                        document = new WM(subiektOperator);
                        break;
                    }

                    case 9:
                    {
                        document = new PZ(subiektOperator);
                        break;
                    }

                    case 10:
                    {
                        document = new PA(subiektOperator);
                        break;
                    }

                    case 11:
                    {
                        document = new RW(subiektOperator);
                        break;
                    }

                    case 12:
                    {
                        document = new ZD(subiektOperator);
                        break;
                    }
                }
            }
            return document;
        }
    }
}
