using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Common.Migrations.JPK_FA.V4
{
/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/", IsNullable=false)]
public partial class JPK {
    
    private JPKNaglowek _naglowek;
    
    private JPKPodmiot1 _podmiot1;
    
    private System.Collections.Generic.List<JPKFaktura> _faktura;
    
    private JPKFakturaCtrl _fakturaCtrl;
    
    private System.Collections.Generic.List<JPKFakturaWiersz> _fakturaWiersz;
    
    private JPKFakturaWierszCtrl _fakturaWierszCtrl;
    
    private System.Collections.Generic.List<JPKZamowienie> _zamowienie;
    
    private JPKZamowienieCtrl _zamowienieCtrl;
    
    public JPK() {
        this._zamowienieCtrl = new JPKZamowienieCtrl();
        this._zamowienie = new List<JPKZamowienie>();
        this._fakturaWierszCtrl = new JPKFakturaWierszCtrl();
        this._fakturaWiersz = new List<JPKFakturaWiersz>();
        this._fakturaCtrl = new JPKFakturaCtrl();
        this._faktura = new List<JPKFaktura>();
        this._podmiot1 = new JPKPodmiot1();
        this._naglowek = new JPKNaglowek();
    }

    public JPKNaglowek Naglowek {
        get {
            return this._naglowek;
        }
        set {
            this._naglowek = value;
        }
    }
    
    /// <remarks/>
    public JPKPodmiot1 Podmiot1 {
        get {
            return this._podmiot1;
        }
        set {
            this._podmiot1 = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Faktura")]
    public System.Collections.Generic.List<JPKFaktura> Faktura {
        get {
            return this._faktura;
        }
        set {
            this._faktura = value;
        }
    }
    
    /// <remarks/>
    public JPKFakturaCtrl FakturaCtrl {
        get {
            return this._fakturaCtrl;
        }
        set {
            this._fakturaCtrl = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("FakturaWiersz")]
    public System.Collections.Generic.List<JPKFakturaWiersz> FakturaWiersz {
        get {
            return this._fakturaWiersz;
        }
        set {
            this._fakturaWiersz = value;
        }
    }
    
    /// <remarks/>
    public JPKFakturaWierszCtrl FakturaWierszCtrl {
        get {
            return this._fakturaWierszCtrl;
        }
        set {
            this._fakturaWierszCtrl = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Zamowienie")]
    public System.Collections.Generic.List<JPKZamowienie> Zamowienie {
        get {
            return this._zamowienie;
        }
        set {
            this._zamowienie = value;
        }
    }
    
    /// <remarks/>
    public JPKZamowienieCtrl ZamowienieCtrl {
        get {
            return this._zamowienieCtrl;
        }
        set {
            this._zamowienieCtrl = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
public partial class JPKNaglowek : TNaglowek {
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2022/02/17/02171/")]
public partial class TNaglowek {
    
    private TNaglowekKodFormularza _kodFormularza;
    
    private sbyte _wariantFormularza;
    
    private sbyte _celZlozenia;
    
    private System.DateTime _dataWytworzeniaJPK;
    
    private System.DateTime _dataOd;
    
    private System.DateTime _dataDo;
    
    private TKodUS _kodUrzedu;

    public TNaglowek() {
        this._kodFormularza = new TNaglowekKodFormularza();
    }
    
    public TNaglowekKodFormularza KodFormularza {
        get {
            return this._kodFormularza;
        }
        set {
            this._kodFormularza = value;
        }
    }
    
    /// <remarks/>
    public sbyte WariantFormularza {
        get {
            return this._wariantFormularza;
        }
        set {
            this._wariantFormularza = value;
        }
    }
    
    /// <remarks/>
    public sbyte CelZlozenia {
        get {
            return this._celZlozenia;
        }
        set {
            this._celZlozenia = value;
        }
    }
    
    /// <remarks/>
    public System.DateTime DataWytworzeniaJPK {
        get {
            return this._dataWytworzeniaJPK;
        }
        set {
            this._dataWytworzeniaJPK = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime DataOd {
        get {
            return this._dataOd;
        }
        set {
            this._dataOd = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
    public System.DateTime DataDo {
        get {
            return this._dataDo;
        }
        set {
            this._dataDo = value;
        }
    }
    
    /// <remarks/>
    public TKodUS KodUrzedu {
        get {
            return this._kodUrzedu;
        }
        set {
            this._kodUrzedu = value;
        }
    }
}
}
