namespace Renrorix.Core.Interfaces
{
    /// <summary>A control told when its tab is shown and when it is left</summary>
    public interface ITabControl
    {
        void SelectTab();
        void DeselectTab();
    }
}
