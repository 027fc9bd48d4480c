/*
 * Carries one set of acquisition settings as plain get/set properties with no validation,
 * persistence or error handling. Each property just reads or writes its own backing field, and the
 * numeric settings are nullable so that an unset value stays distinct from zero.
 */
using System;

namespace GestoreFramework
{
    public class ClsAcquisizioneValori : Cls_Base
    {
        private const string NomeClasse = "ClsAcquisizioneValoriCorrenti";

        /// <summary>
        /// Each Nullable field starts as null, so a reader must check HasValue before using it; for
        /// example a Luminosita that was never assigned reads as null, not 0.
        /// </summary>
        private Nullable<short> codiceProfilo;
        private string utente;
        private Nullable<short> tipoAcquisizione;
        private Nullable<short> alimentazione;
        private Nullable<short> tipoImmagine;
        private Nullable<int> luminosita;
        private Nullable<int> contrasto;
        private Nullable<short> risoluzione;
        /// <summary>
        /// The page format and the three flags below are kept as strings with no format enforced
        /// here, so whatever text a caller assigns is returned unchanged.
        /// </summary>
        private string formatoPagina;
        private string deskew;
        private string duplex;
        private string eliminaPagineBianche;
        /// <summary>
        /// Starts true for every new instance, whichever constructor is used, and changes only
        /// through the IsNew setter.
        /// </summary>
        private bool isNew = true;


        public ClsAcquisizioneValori(){
        }
        /// <summary>
        /// Hands the sender to Cls_Base and initialises nothing else, so all settings start null
        /// exactly as with the parameterless constructor.
        /// </summary>
        public ClsAcquisizioneValori(object senderPerGestore) : base(senderPerGestore)
        {
        }

        public Nullable<short> CodiceProfilo
        {
            get
            {
                return codiceProfilo;
            }
            set
            {
                codiceProfilo = value;
            }
        }

        public string Utente
        {
            get
            {
                return utente;
            }
            set
            {
                utente = value;
            }
        }

        public Nullable<short> TipoAcquisizione
        {
            get
            {
                return tipoAcquisizione;
            }
            set
            {
                tipoAcquisizione = value;
            }
        }

        public Nullable<short> Alimentazione
        {
            get
            {
                return alimentazione;
            }
            set
            {
                alimentazione = value;
            }
        }

        public Nullable<short> TipoImmagine
        {
            get
            {
                return tipoImmagine;
            }
            set
            {
                tipoImmagine = value;
            }
        }

        public Nullable<int> Luminosita
        {
            get
            {
                return luminosita;
            }
            set
            {
                luminosita = value;
            }
        }

        public Nullable<int> Contrasto
        {
            get
            {
                return contrasto;
            }
            set
            {
                contrasto = value;
            }
        }

        public Nullable<short> Risoluzione
        {
            get
            {
                return risoluzione;
            }
            set
            {
                risoluzione = value;
            }
        }

        public string FormatoPagina
        {
            get
            {
                return formatoPagina;
            }
            set
            {
                formatoPagina = value;
            }
        }

        public string Deskew
        {
            get
            {
                return deskew;
            }
            set
            {
                deskew = value;
            }
        }

        public string Duplex
        {
            get
            {
                return duplex;
            }
            set
            {
                duplex = value;
            }
        }

        public string EliminaPagineBianche
        {
            get
            {
                return eliminaPagineBianche;
            }
            set
            {
                eliminaPagineBianche = value;
            }
        }

        /// <summary>
        /// Nothing in this class reads the flag, so its meaning is fixed by whatever code sets it.
        /// </summary>
        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

    }
}
