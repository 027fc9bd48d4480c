namespace DB
{
    #region CampiNotifiche_Validation

    /// <summary>
    /// Metodi di utility per CampiNotifiche_Validation
    /// </summary>
    public class CampiNotifiche_Validation
    {
        #region COSTRUTTORE
        /// <summary>
        /// Metodo costruttore per CampiNotifiche_Validation
        /// </summary>
        public CampiNotifiche_Validation()
        {
        } // fine metodo costruttore 
        #endregion COSTRUTTORE

    }
    #endregion CampiNotifiche_Validation
}
