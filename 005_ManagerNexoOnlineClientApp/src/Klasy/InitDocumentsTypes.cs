/*
 * Holds a fixed set of twelve Nexo document types and turns it into one string through
 * DocumentsTypesAsString. Get builds a new converter on each call and passes it the same array, so
 * repeated calls give it the same contents in the same order.
 */
using ManagerNexoOnline.ClientApp.Common;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    class InitDocumentsTypes
    {
        /// <summary>
        /// The array order is the order handed to the converter; adding or removing a type here
        /// changes what Get returns.
        /// </summary>
        private NexoDocumentsTypes[] _documentsTypesAsEnum = new NexoDocumentsTypes[] { NexoDocumentsTypes.FS,
                                                                                        NexoDocumentsTypes.FZ,
                                                                                        NexoDocumentsTypes.IW,
                                                                                        NexoDocumentsTypes.MMW,
                                                                                        NexoDocumentsTypes.PA,
                                                                                        NexoDocumentsTypes.PW,
                                                                                        NexoDocumentsTypes.PZ,
                                                                                        NexoDocumentsTypes.RW,
                                                                                        NexoDocumentsTypes.WZ,
                                                                                        NexoDocumentsTypes.IS,
                                                                                        NexoDocumentsTypes.ZD,
                                                                                        NexoDocumentsTypes.ZK};

        public string Get()
        {
            DocumentsTypesAsString converter = new DocumentsTypesAsString();
            return converter.ConvertToString(_documentsTypesAsEnum);
        }
    }
}
