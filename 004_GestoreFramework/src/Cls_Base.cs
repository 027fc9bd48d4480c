using System;

// Gestione Centralizzata (GESTORE FRAMEWORK)

namespace GestoreFramework
{
    /// <summary>
    /// Classe principale ereditata da tutte le classi del framework.
    /// </summary>
    public class Cls_Base
    {
        public object senderPerGestore;
        /// <summary>
        /// Public field that neither constructor sets; it stays null until assigned.
        /// </summary>
        public string NomeMetodo;

        /// <summary>
        /// Costruttore.
        /// </summary>
        public Cls_Base()
        {
            // Null here means no caller was recorded, so code reading senderPerGestore must allow
            // for it.
            senderPerGestore = null;
        }

        /// <summary>
        /// Costruttore con chiamante.
        /// </summary>
        /// <param name="senderPerGestore">Riferimento al chiamante che ha generato l'evento</param>
        public Cls_Base(object senderPerGestore)
        {
            this.senderPerGestore = senderPerGestore;
        }

        /// <summary>
        /// Metodo per recuperare il nome della classe e il metodo del chiamante.
        /// </summary>
        /// <param name="NomeClasse">Nome classe</param>
        /// <param name="NomeMetodo">Nome metodo</param>
        public static String GetChiamante(String NomeClasse, String NomeMetodo)
        {
            // A null argument concatenates as empty text, so GetChiamante(null, "Salva") returns
            // ".Salva"; the dot is always present.
            return NomeClasse + "." + NomeMetodo;
        }
    }
}
