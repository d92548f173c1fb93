using System;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Chooses where the catalogue is loaded from, using a version string kept in PlayerPrefs to detect
/// a newly published catalogue.
/// </summary>
public class manageVersionProduits : MonoBehaviour
{
    public string versionPath = "https://quotes.example/Devis/"; //Adresse distante du fichier manifest.version, version.manifest
    public string localVersionPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + "/FreeSport-3D/"; //Emplacement sur un PC de la liste de produits
    string manifestVersion = "version.manifest"; //Nom du fichier manifest.version, version.manifest
    string fichierVersion = "product_list.xml"; //Nom du fichier Windev
    string fichierVersionCourt = "product_list"; //Nom de la version courte du fichier Windev
    string resourcesPath = "devis/"; //Emplacement des ressources du jeu
    public string versionFichierInit = "v1"; //Valeur de la version du fichier produit fourni avec le jeu

    void Start()
    {
        string path = "";
        bool bRes = false;

        // The folder is created on every start, whether or not the user is an admin.
        if (!Directory.Exists(localVersionPath))
        {
            Directory.CreateDirectory(localVersionPath);
        }

        if (Global.bAdmin) //Seuls les administrateurs utilisent un fichier distant
        {
            // checkVersion returns false only when the published version differs from the stored
            // one, and it has already stored the new value by then.
            if (!checkVersion()) //Si mise à jour disponible, path = versionPath + fichierVersion, bRes = false (le fichier dispose d'une extension .XML)
            {
                path = Path.Combine(versionPath, fichierVersion);
            }
            else //Si la version du manifest.version n'a pas évolué, continuer à utiliser la version du fichier product_list.xml directement disponible sur le PC
            {
                // Fallback order is the local copy first, then the catalogue bundled in Resources.
                if (File.Exists(Path.Combine(localVersionPath, fichierVersion)))
                {
                    path = Path.Combine(localVersionPath, fichierVersion);
                }
                else//Mode WEBGL
                {
                    path = Path.Combine(resourcesPath, fichierVersionCourt);
                    bRes = true;
                }
            }

            Global.listeProduitsDevis = containerProduitsDevis.Load(path, bRes); //Chargement du fichier product_list.xml
            Debug.Log(Global.listeProduitsDevis.Produits.Count);
            if (path == Path.Combine(versionPath, fichierVersion)) //Conserve sur le PC la liste mise à jour, lue au prochain démarrage
                Global.listeProduitsDevis.Save(Path.Combine(localVersionPath, fichierVersion));

        }
    }

    /// <summary>
    /// Returns true when nothing new is found. On a first run the remote value is stored and true
    /// is returned, so that run uses the local or bundled file.
    /// </summary>
    public bool checkVersion() //Vérifie si la version distante du manifest est différente de celle présente dans les données
    {
        // An unreadable manifest yields "0", which is stored and compared like any other version.
        string remote_str = Load(versionPath + manifestVersion);
        if (PlayerPrefs.HasKey("version")) //Si existe, comparer avec la version en cache
        {
            string local_str = PlayerPrefs.GetString("version");
            if (local_str != remote_str) //Version différente
            {
                //Sauvegarde de la version
                PlayerPrefs.SetString("version", remote_str);
                PlayerPrefs.Save();
                return false;
            }
        }
        else //La playerpref version n'existe pas sur cette machine
        {
            //Génère la playerpref avec le nouveau nombre
            PlayerPrefs.SetString("version", remote_str);
            PlayerPrefs.Save();
        }
        return true;
    }


    /// <summary>
    /// Reads only the first line; any exception or an empty file gives "0".
    /// </summary>
    string Load(string fileName)
    {
        string version = "0";
        try
        {
            using (StreamReader reader = new StreamReader(fileName, System.Text.Encoding.Default))
            {
                string line;
                if ((line = reader.ReadLine()) != null) version = line; //Lecture du manifest, la valeur de version est présente sur la première ligne. 
                reader.Close();
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine("{0}\n", ex.Message);
        }

        return version;
    }
}
