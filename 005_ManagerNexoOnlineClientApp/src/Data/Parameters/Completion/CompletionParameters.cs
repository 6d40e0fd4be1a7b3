namespace ManagerNexoOnline.ClientApp.Data.Parameters.Completion
{
    /// <summary>
    /// Completion settings copied from Parametry once at construction.
    /// </summary>
    class CompletionParameters
    {
        public bool ClearBarcodeIfPositionNotFound = true;
        public int DefaultQuantityToAdd = 1;
        public bool ConfirmPositionWithAutomaticQuantity = false;
        public int PositionsQuantityOnPage = 5;
        public int AccuracyDisplayingQuantityOfProduct = 0;

        public CompletionParameters()
        {
            ClearBarcodeIfPositionNotFound = Parametry.CompletionClearSearchedTextIfProductNotFound;
            DefaultQuantityToAdd = Parametry.CompletionDefaultQuantityToAdd;
            ConfirmPositionWithAutomaticQuantity = Parametry.CompletionConfirmPositionWithAutomaticQuantity;
            PositionsQuantityOnPage = Parametry.CompletionPositionsQuantityOnPage;
            AccuracyDisplayingQuantityOfProduct = Parametry.ProductStateAccuracyFormat;
        }
    }
}
