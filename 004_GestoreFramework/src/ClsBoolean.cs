namespace GestoreFramework
{
    /// <summary>
    /// Flags are stored as "S" (sì) / "N" (no).
    /// </summary>
    public static class ClsBoolean
    {
        public static string GetString(bool valore)
        {
            return valore ? "S" : "N";
        }

        public static bool GetBool(string valore)
        {
            return valore == "S";
        }
    }
}
