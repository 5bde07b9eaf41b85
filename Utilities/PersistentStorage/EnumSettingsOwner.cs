namespace Vector.ReportViewer.Utilities.PersistentStorage
{
    /// <summary>
    /// The part of the program that a setting belongs to.
    /// </summary>
    public enum EnumSettingsOwner
    {
        ReportDbViewerApplication
    }
}
