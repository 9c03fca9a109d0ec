namespace DaltaraMath
{
    /// <summary>
    /// A plot that draws nothing: it only maps what it is given and collects its extents in min
    /// and max, to measure a drawing before it is shown.
    /// </summary>
    public class PlotNoDraw : Plot
    {
    }
}
