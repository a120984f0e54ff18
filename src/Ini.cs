namespace ClientUpdater
{
    /// <summary>
    /// The type of frmMain's inisettings field, which nothing reads; settings are read with IniXml.
    /// </summary>
    public class Ini
    {
    }
}
