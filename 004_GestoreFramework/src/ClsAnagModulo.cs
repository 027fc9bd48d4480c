namespace GestoreFramework
{
    /// <summary>
    /// A licence module to activate on a computer (ClsKEYModuliAttivati.AbilitaComputerModulo).
    /// </summary>
    public class ClsAnagModulo
    {
        public string CodModulo { get; set; } = string.Empty;
    }
}
