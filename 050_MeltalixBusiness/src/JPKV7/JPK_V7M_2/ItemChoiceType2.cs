namespace Meltalix.Business.JPKV7.JPK_V7M_2 {

    /// <summary>
    /// Który z elementów wyboru (DataZaplaty / TerminPlatnosci) niesie Item wiersza zakupu.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2021/12/27/11148/", IncludeInSchema=false)]
    public enum ItemChoiceType2 {
        DataZaplaty,
        TerminPlatnosci,
    }
}
