namespace Telerik.QuickStart.WinControls
{
    /// <summary>
    /// A screen that rescales its controls to the DPI of the form that shows it.
    /// </summary>
    public interface IScalingTargetProvider
    {
        void UpdateScaling();
    }
}
