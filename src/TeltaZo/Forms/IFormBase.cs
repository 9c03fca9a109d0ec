namespace TeltaZo.Forms
{
    /// <summary>
    /// A form whose layout is saved: the layout version, whether its position is saved, and the
    /// work it does when the application is idle.
    /// </summary>
    public interface IFormBase
    {
        int Version { get; }
        bool MustSavePosition { get; }
        void OnIdle();
    }
}
