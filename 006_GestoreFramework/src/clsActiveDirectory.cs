using System;
using System.Text;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Security.Principal;
using Utility;

namespace GestoreFramework
{
    public class clsActiveDirectory{

        /// <summary>
        /// Static switch that gates every ScriviLogActiveDirectory call in the class; with its
        /// initial value false, nothing is logged.
        /// </summary>
        private static bool B_ATTIVA_LOG = false;
      
        /// <summary>
        /// Fills Dominio and Name by splitting WindowsIdentity.GetCurrent().Name on the backslash:
        /// "DOM\mario" gives Dominio "DOM" and Name "mario". A name without a backslash, such as
        /// "mario", gives one token, so Dominio becomes "mario" and Name keeps "mario". Returns
        /// true even when the name is empty, and false only if an exception is thrown.
        /// </summary>
        public static bool GetCurrentUser(ref string Dominio, ref string Name)
        {
            //Return the name of the user that is currently logged into windows

            try
            {
                // Both are cleared first, so after an exception in the identity lookup both come
                // back empty.
                Dominio = "";
                Name = "";

                Name = WindowsIdentity.GetCurrent().Name;
                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("GetCurrentUser- Name: " + Name);
                }

                if (!string.IsNullOrEmpty(Name))
                {
                    string[] token = Name.Split(new char[] { '\\' });
                    if (token.Length > 0)
                        Dominio = token[0];
                    if (token.Length > 1)
                        Name = token[1];
                    if (B_ATTIVA_LOG)
                    {
                        ClsDebug.ScriviLogActiveDirectory("GetCurrentUser- Dominio: " + Dominio);
                        ClsDebug.ScriviLogActiveDirectory("GetCurrentUser- Name: " + Name);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("GetCurrentUser- errore: " + ex.InnerException.Message);
                }
                return false;
            }
            
              
        }

        /// <summary>
        /// Returns true only when the bind succeeds. Only DirectoryServicesCOMException is caught
        /// and turned into false; other exception types propagate to the caller.
        /// </summary>
        public static bool Authenticate(string domain, string userName, string password)
        {
            bool authentic = false;

            try
            {

                DirectoryEntry entry = new DirectoryEntry("LDAP://" + domain, userName, password);

                // Reading NativeObject forces the bind, which DirectoryEntry otherwise defers, so
                // bad credentials throw here.
                object nativeObject = entry.NativeObject;
                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("Authenticate - Dominio: " + domain + " userName: " + userName + "authentic =true");
                }
                authentic = true;
            }
            catch (DirectoryServicesCOMException exDir)
            {
                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("Authenticate- errore: " + exDir.InnerException.Message);
                }
            }

            return authentic;
        }

        /// <summary>
        /// Returns a list on every path, never null. err stays empty on success; it is "Utente non
        /// abilitato" when the credentials fail, "Gruppo non trovato" when the group is unknown, or
        /// the exception message, in which case users found before the failure are still returned.
        /// </summary>
        public static List<string> GetAllADUsers(string Dominio, string utenteDominio, string passwordDominio, string gruppo, out string err)
        {
            err = "";
            List<string> users = new List<string>();
            try
            {
                DirectoryEntry root = new DirectoryEntry();
                //Authenticates your user
                if (!Authenticate(Dominio, utenteDominio, passwordDominio))
                {
                    err = "Utente non abilitato";
                    if (B_ATTIVA_LOG)
                    {
                        ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- autenticato = false ");
                    }
                    return users;
                }

                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- autenticato = true ");
                }

                //Set the root directory entry
                root = new DirectoryEntry("LDAP://" + Dominio, utenteDominio, passwordDominio);
                //Now to get our domain users

                DirectorySearcher src = new DirectorySearcher(root);
               
                src.PropertiesToLoad.Add("samaccountname");
                src.PropertiesToLoad.Add("displayname");
                src.PropertiesToLoad.Add("userAccountControl");//(UAC) combinazione di flags. bit 2 : utente disabilitato bit 22 : account bloccato
                src.PropertiesToLoad.Add("IsAccountLocked");//true se account è lockato.
                src.PropertiesToLoad.Add("memberOf");

                // Subtree searches the whole tree below the domain root, not only its first level.
                src.SearchScope = SearchScope.Subtree;

                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- gruppo =  " + gruppo);
                }

                //Filtro per gruppo
                //specifico
                if (!string.IsNullOrEmpty(gruppo))
                {
                    // With a group name, the search runs once per group in gruppi: the named group
                    // plus every group nested in it, because a memberOf filter matches only direct
                    // members.
                    List<string> gruppi = new List<string>();
                    // Looks up the group by cn; if several groups share that cn, only the first
                    // result's distinguishedName is used.
                    SearchResultCollection userCollection2 = new DirectorySearcher(root)
                    {
                        Filter = string.Format("(&(objectCategory=group)(cn={0}))", EscapeFiltroLdap(gruppo)),
                        PropertiesToLoad = { "distinguishedName" },
                    }.FindAll();

                    if (userCollection2.Count > 0)
                    {
                        
                        if (B_ATTIVA_LOG)
                        {
                            ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- distinguishedName =  " + userCollection2[0].Properties["distinguishedName"][0].ToString());
                        }
                        
                        gruppi.Add(userCollection2[0].Properties["distinguishedName"][0].ToString());
                        // gruppi already holds the starting DN before this call, so if a cycle of
                        // groups leads back to it, GetFiltroGruppo finds it in the list and does
                        // not add it again.
                        GetFiltroGruppo(root, userCollection2[0].Properties["distinguishedName"][0].ToString(), ref gruppi);
                    }
                    else
                    {
                        // An unknown group ends the call with an empty list rather than falling
                        // back to all users.
                        err = "Gruppo non trovato";
                        if (B_ATTIVA_LOG)
                        {
                            ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- gruppo =  " + err);
                        }
                        return users;
                    }

                    foreach (string sGruppo in gruppi)
                    {
                        // The DN is escaped as a filter value, so characters such as parentheses
                        // in a group name cannot change the filter's structure.
                        src.Filter = string.Format("(&(memberOf={0})(samAccountType=805306368)) ", EscapeFiltroLdap(sGruppo));
                        if (B_ATTIVA_LOG)
                        {
                            ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- Filtro gruppo =  " + src.Filter);
                        }

                        SearchResultCollection userCollection = src.FindAll();

                        if (B_ATTIVA_LOG)
                        {
                            ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- Risultato ricerca =  " + userCollection.Count.ToString());
                        }

                        // AddUsers skips names already collected, so a user in several of these
                        // groups appears once.
                        AddUsers(ref users, userCollection);
                    }
                }
                else
                {
                    // Without a group, every entry with this samAccountType value under the root
                    // is listed.
                    src.Filter = "(samAccountType=805306368)";
                    
                    SearchResultCollection userCollection = src.FindAll();

                    if (B_ATTIVA_LOG)
                    {
                        ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- Risultato ricerca senza gruppo =  " + userCollection.Count.ToString());
                    }
                    AddUsers(ref users, userCollection);
                }
                
            }
            catch (Exception ex)
            {
                err = "Errore nell'estrazione . Err: " + ex.Message;
                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("GetAllADUsers- errore: " + err);
                }
            }

            return users;
        }

        /// <summary>
        /// Adds each result's samaccountname, or its displayname when samaccountname is absent, and
        /// skips results that have neither. Names already in the list are skipped through
        /// List.Contains, which compares case-sensitively. An exception stops the loop silently and
        /// keeps the names added so far.
        /// </summary>
        private static void AddUsers(ref List<string> users, SearchResultCollection results)
        {
            try
            {
                if (results != null)
                {
                    if (B_ATTIVA_LOG)
                    {
                        ClsDebug.ScriviLogActiveDirectory("AddUsers- users count : " + users.Count.ToString());
                        ClsDebug.ScriviLogActiveDirectory("AddUsers- results count : " + results.Count.ToString());

                    }
                    
                    foreach (SearchResult rs in results)
                    {
                        
                        if (rs.Properties.Contains("samaccountname"))
                        {
                            if (!users.Contains((string)rs.Properties["samaccountname"][0]))
                            {
                                users.Add((string)rs.Properties["samaccountname"][0]);
                               
                                if (B_ATTIVA_LOG)
                                {
                                    ClsDebug.ScriviLogActiveDirectory("AddUsers- user : " + (string)rs.Properties["samaccountname"][0]);
                                }
                            }
                        }
                        else if (rs.Properties.Contains("displayname"))
                        {
                            if (!users.Contains((string)rs.Properties["displayname"][0]))
                            {
                                users.Add((string)rs.Properties["displayname"][0]);
                               
                                if (B_ATTIVA_LOG)
                                {
                                    ClsDebug.ScriviLogActiveDirectory("AddUsers- user : " + (string)rs.Properties["displayname"][0]);
                                }
                            }
                        }
                        else
                        {
                            
                            if (B_ATTIVA_LOG)
                            {
                                ClsDebug.ScriviLogActiveDirectory("AddUsers- user : non trovato ne displayname ne  samaccountname.");
                            }
                        }
                        
                    }
                    if (B_ATTIVA_LOG)
                    {
                        ClsDebug.ScriviLogActiveDirectory("AddUsers- users count : " + users.Count.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                
                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("AddUsers- errore: " + ex.Message);
                }
               
            }
        }

        /// <summary>
        /// Depth-first walk over the groups whose memberOf is GruppoID, that is, groups nested
        /// inside it; it appends each new DN and recurses into it. Example: G1 contains G2, which
        /// contains G3, so starting from [G1] the list becomes [G1, G2, G3]. The Contains check
        /// stops revisits, so a cycle of groups ends instead of recursing forever. An exception
        /// ends the walk silently with the list built so far.
        /// </summary>
        private static void GetFiltroGruppo(DirectoryEntry root, string GruppoID, ref List<string> ElencoGruppi)
        {

            try
            { 
                SearchResultCollection userCollection2 = new DirectorySearcher(root)
                {
                    Filter = string.Format("(&(memberOf={0})(objectClass=group))", EscapeFiltroLdap(GruppoID)),
                    PropertiesToLoad = { "distinguishedName" }, 
                }.FindAll();

                if (userCollection2.Count > 0)
                {
                    for (int i = 0; i < userCollection2.Count; i++)
                    {
                        //Facciamo ciclo so_urgente per vedere se ha gruppi padre
                        if (!ElencoGruppi.Contains(userCollection2[i].Properties["distinguishedName"][0].ToString()))
                        {
                            if (B_ATTIVA_LOG)
                            {
                                ClsDebug.ScriviLogActiveDirectory("GetFiltroGruppo- Add Gruppo =  " + userCollection2[i].Properties["distinguishedName"][0].ToString());
                            }
                            ElencoGruppi.Add(userCollection2[i].Properties["distinguishedName"][0].ToString());
                            GetFiltroGruppo(root, userCollection2[i].Properties["distinguishedName"][0].ToString(), ref ElencoGruppi);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                if (B_ATTIVA_LOG)
                {
                    ClsDebug.ScriviLogActiveDirectory("GetFiltroGruppo- errore =  " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Replaces each of the five characters with meaning in an LDAP filter value (backslash,
        /// asterisk, both parentheses and NUL) by a backslash plus two hex digits, one character at
        /// a time, so "a*(b)" becomes "a\2a\28b\29". Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeFiltroLdap(string valore)
        {
            if (string.IsNullOrEmpty(valore))
                return valore;

            StringBuilder sb = new StringBuilder();
            foreach (char c in valore)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the names of all groups under the chosen root, sorted ascending by name. With
        /// bUtenteCorrente true, it binds with the process's own credentials to the
        /// defaultNamingContext read from RootDSE and ignores Dominio, utenteDominio and
        /// passwordDominio. Any exception is swallowed, giving an empty or partial list. Only name
        /// is read, although memberof and member are loaded too.
        /// </summary>
        public static List<string> GetElencoGruppo(string Dominio, string utenteDominio, string passwordDominio, bool bUtenteCorrente)
        {
            List<string> users = new List<string>();
            try
            {
                DirectoryEntry root = new DirectoryEntry();
                //Set the root directory entry
                if (!bUtenteCorrente)
                    root = new DirectoryEntry("LDAP://" + Dominio, utenteDominio, passwordDominio);
                else
                    root = new DirectoryEntry("LDAP://" + new DirectoryEntry("LDAP://RootDSE").Properties["defaultNamingContext"][0]);

                SearchResultCollection userCollection = new DirectorySearcher(root)
                {
                    Sort = new SortOption("name",SortDirection.Ascending),
                    PropertiesToLoad = { "name", "memberof", "member" }, 
                    Filter = "(&(objectCategory=Group))"
                }.FindAll();

                if (userCollection != null)
                {
                    foreach (SearchResult rs in userCollection)
                    {
                        // A result without a name value throws here, and the outer catch then
                        // returns the names gathered so far.
                        users.Add((string)rs.Properties["name"][0]);
                    }

                }
            }
            catch (Exception ex)
            {

            }

            return users;
        }
    }
}
