namespace Common.Settings
{
    /// <summary>
    /// SMS settings held by the application context; no member is read yet.
    /// </summary>
    public class SmsSetting
    {
    }
}
