namespace ManagerNexoOnline.ClientApp.Data.Parameters.Documents
{
    /// <summary>
    /// Documents settings copied from Parametry once at construction.
    /// </summary>
    class DocumentsParameters
    {
        public bool PrintingDocumentPossibilityAfterRealization = false;

        public DocumentsParameters()
        {
            PrintingDocumentPossibilityAfterRealization = Parametry.PrintingDocumentPossibilityAfterRealization;
        }
    }
}
