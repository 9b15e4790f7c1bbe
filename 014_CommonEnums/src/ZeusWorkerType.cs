namespace Common.Enums
{
    /// <summary>
    /// Members spaced by tens, with Null at 0 as the default value.
    /// </summary>
    public enum ZeusWorkerType { Null = 0, ImportKEDU = 10, WyslijZestaw = 20, AktualizujPlatnikow = 30 }
}
