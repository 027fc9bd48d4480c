

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public class ELAB {
    
    private byte cODCATField;
    
    private string pATHField;
    
    private string fILEMAPPAField;
    
    private string lOGINField;
    
    private string cODDITTABFField;
    
    private string pWDField;
    
    private string oPERAZIONESUESISTENTEField;
    
    private string eLIMINAORIGINALEField;
    
    public byte CODCAT {
        get {
            return this.cODCATField;
        }
        set {
            this.cODCATField = value;
        }
    }
    
    public string PATH {
        get {
            return this.pATHField;
        }
        set {
            this.pATHField = value;
        }
    }
    
    public string FILEMAPPA {
        get {
            return this.fILEMAPPAField;
        }
        set {
            this.fILEMAPPAField = value;
        }
    }
    
    public string LOGIN {
        get {
            return this.lOGINField;
        }
        set {
            this.lOGINField = value;
        }
    }
    
    public string CODDITTABF {
        get {
            return this.cODDITTABFField;
        }
        set {
            this.cODDITTABFField = value;
        }
    }
    
    public string PWD {
        get {
            return this.pWDField;
        }
        set {
            this.pWDField = value;
        }
    }
    
    public string OPERAZIONESUESISTENTE {
        get {
            return this.oPERAZIONESUESISTENTEField;
        }
        set {
            this.oPERAZIONESUESISTENTEField = value;
        }
    }
    
    public string ELIMINAORIGINALE {
        get {
            return this.eLIMINAORIGINALEField;
        }
        set {
            this.eLIMINAORIGINALEField = value;
        }
    }
}
