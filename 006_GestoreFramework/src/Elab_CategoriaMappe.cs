

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class CATEGORIA_ELAB {
    
    private byte cODCATField;
    
    private byte SCHESICNUMCAMPOFIDEAField;
    
    private string sEPARATOREField;
    
    private CATEGORIA_ELABITEM[] iTEMSField;
    
    public byte SCHESICNUMCAMPOFIDEA {
        get {
            return this.SCHESICNUMCAMPOFIDEAField;
        }
        set {
            this.SCHESICNUMCAMPOFIDEAField = value;
        }
    }
    
    public byte CODCAT {
        get {
            return this.cODCATField;
        }
        set {
            this.cODCATField = value;
        }
    }
    
    public string SEPARATORE {
        get {
            return this.sEPARATOREField;
        }
        set {
            this.sEPARATOREField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("ITEM", IsNullable=false)]
    public CATEGORIA_ELABITEM[] ITEMS {
        get {
            return this.iTEMSField;
        }
        set {
            this.iTEMSField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class CATEGORIA_ELABITEM {
    
    private byte iNDICEField;
    
    private CATEGORIA_ELABITEMATTRIBUTO[] aTTRIBUTIField;
    
    public byte INDICE {
        get {
            return this.iNDICEField;
        }
        set {
            this.iNDICEField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("ATTRIBUTO", IsNullable=false)]
    public CATEGORIA_ELABITEMATTRIBUTO[] ATTRIBUTI {
        get {
            return this.aTTRIBUTIField;
        }
        set {
            this.aTTRIBUTIField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public class CATEGORIA_ELABITEMATTRIBUTO {
    
    private byte cODCAMPOField;
    
    private byte iNIZIOField;
    
    private bool iNIZIOFieldSpecified;
    
    private byte lUNGHEZZAField;
    
    private bool lUNGHEZZAFieldSpecified;
    
    private string oBBLIGATORIOField;
    
    private string vALORECAMPOField;
    
    public byte CODCAMPO {
        get {
            return this.cODCAMPOField;
        }
        set {
            this.cODCAMPOField = value;
        }
    }
    
    public byte INIZIO {
        get {
            return this.iNIZIOField;
        }
        set {
            this.iNIZIOField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool INIZIOSpecified {
        get {
            return this.iNIZIOFieldSpecified;
        }
        set {
            this.iNIZIOFieldSpecified = value;
        }
    }
    
    public byte LUNGHEZZA {
        get {
            return this.lUNGHEZZAField;
        }
        set {
            this.lUNGHEZZAField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LUNGHEZZASpecified {
        get {
            return this.lUNGHEZZAFieldSpecified;
        }
        set {
            this.lUNGHEZZAFieldSpecified = value;
        }
    }
    
    public string OBBLIGATORIO {
        get {
            return this.oBBLIGATORIOField;
        }
        set {
            this.oBBLIGATORIOField = value;
        }
    }
    
    public string VALORECAMPO {
        get {
            return this.vALORECAMPOField;
        }
        set {
            this.vALORECAMPOField = value;
        }
    }
}
