namespace DalreFen.Core
{
    /// <summary>
    /// Kind of a scanned page, read from the barcode of a separator sheet. The upper-case names
    /// are aliases used by the scan readers: POJEDYNCZA is a normal page (a single-file document),
    /// START and STOP open and close a multi-page document, START_STOP (sheet SKANSTART-2) opens
    /// one that closes by itself after two pages.
    /// </summary>
    public enum TypStrony
    {
        Normalna = 0,
        POJEDYNCZA = Normalna,
        SkanStart = 1,
        START = SkanStart,
        SkanStop = 2,
        STOP = SkanStop,
        SkanStart2 = 3,
        START_STOP = SkanStart2
    }
}
