/*
 * Declares a parameterless void delegate type with missing-XML-comment warning 1591 silenced.
 */
#pragma warning disable 1591

namespace gregn6Lib
{
    /// <summary>
    /// Handlers take no arguments, so they receive no event data.
    /// </summary>
    public delegate void _IGridppReportEvents_InitializeEventHandler();
}
#pragma warning restore 1591
