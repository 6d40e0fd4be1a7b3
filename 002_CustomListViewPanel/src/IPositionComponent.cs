namespace CustomListViewPanel
{
    /// <summary>
    /// What a row of the list is built from: usual (key and value) or specific (several pairs).
    /// Both are indented from the left edge.
    /// </summary>
    public interface IPositionComponent
    {
        int IndentationSize { get; set; }
    }
}
