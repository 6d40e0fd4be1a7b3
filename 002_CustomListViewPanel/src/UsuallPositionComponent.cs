namespace CustomListViewPanel
{
    /// <summary>
    /// Zwykły obiekt składowy używany w widoku listy.
    /// </summary>
    public class UsuallPositionComponent:IPositionComponent
    {
        /// <summary>
        /// Właściwość klucza.
        /// </summary>
        public PositionComponentItem Key { get; set; }
        /// <summary>
        /// Właściwość wartości.
        /// </summary>
        public PositionComponentItem Value { get; set; }
        /// <summary>
        /// Odstęp pomiędzy właściwościami na lewej krawędzi.
        /// </summary>
        public int IndentationSize { get; set; }

        /// <summary>
        /// <see cref="UsuallPositionComponent"/>
        /// </summary>
        public UsuallPositionComponent() {
            // Key and Value start as empty items rather than null, so callers can set their
            // properties directly. Indentation 0 means flush left.
            Key = new PositionComponentItem();
            Value = new PositionComponentItem();
            IndentationSize = 0;
        }
    }
}
