/*
 * Enum separating category nodes from example nodes.
 */
namespace Telerik.QuickStart.WinControls
{
    public enum NodeType
    {
        /// <summary>
        /// Category is 0, the default for unset NodeType fields.
        /// </summary>
        Category,
        Example
    }
}
