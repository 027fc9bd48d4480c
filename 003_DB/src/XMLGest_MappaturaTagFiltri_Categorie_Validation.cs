/*
 * Declares an empty class with only a parameterless constructor and no other members.
 */
namespace DB
{
    public class XMLGest_MappaturaTagFiltri_Categorie_Validation
    {
        public XMLGest_MappaturaTagFiltri_Categorie_Validation()
        {
        }
    }
}
