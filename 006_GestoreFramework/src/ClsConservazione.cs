using System;

namespace GestoreFramework
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class Lista_Documenti
    {
        [System.Xml.Serialization.XmlElementAttribute("Categoria")]
        public Lista_DocumentiCategoria[] Categoria { get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class Lista_DocumentiCategoria
    {
        public object NomeCategoria { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Documento")]
        public Lista_DocumentiCategoriaDocumento[] Documento { get; set; }
    }

    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class Lista_DocumentiCategoriaDocumento
    {
        public string NomeFile { get; set; }
        

        public string Impronta_SHA1 { get; set; }
    }


}
