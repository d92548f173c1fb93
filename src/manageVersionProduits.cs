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
    string fichierProduits = "product_list.xml"; //Nom du fichier Windev
    string fichierProduitsCourt = "product_list"; //Nom de la version courte du fichier Windev
    string resourcesPath = "devis/"; //Emplacement des ressources du jeu
    public string versionFichierInit = "v1"; //Valeur de la version du fichier produit fourni avec le jeu
    string versionDistante; //Version du manifest, sauvegardée une fois la liste distante chargée

    void Start()
    {
        string path = "";
        bool bRes = false;
        bool bDistant = false; //Liste distante, lue par UnityWebRequest puis conservée sur le PC

        // The folder is created on every start, whether or not the user is an admin.
        if (!Directory.Exists(localVersionPath))
        {
            Directory.CreateDirectory(localVersionPath);
        }

        if (Global.bAdmin) //Seuls les administrateurs utilisent un fichier distant
        {
            // checkVersion returns false only when the published version differs from the stored
            // one (on a first run, the bundled file's); the new value is stored once that list is
            // loaded and kept on the PC.
            if (!checkVersion()) //Si mise à jour disponible, path = versionPath + fichierProduits, bRes = false (le fichier dispose d'une extension .XML)
            {
                path = Path.Combine(versionPath, fichierProduits);
                bDistant = true;
            }
            else //Si la version du manifest.version n'a pas évolué, continuer à utiliser la version du fichier product_list.xml directement disponible sur le PC
            {
                // Fallback order is the local copy first, then the catalogue bundled in Resources.
                if (File.Exists(Path.Combine(localVersionPath, fichierProduits)))
                {
                    path = Path.Combine(localVersionPath, fichierProduits);
                }
                else//Mode WEBGL
                {
                    path = Path.Combine(resourcesPath, fichierProduitsCourt);
                    bRes = true;
                }
            }

            Global.listeProduitsDevis = bDistant ? containerProduitsDevis.LoadFromText(lireFichier(path)) : containerProduitsDevis.Load(path, bRes); //Chargement du fichier product_list.xml
            Debug.Log(Global.listeProduitsDevis.Produits.Count);
            if (bDistant) //Conserve sur le PC la liste mise à jour, lue au prochain démarrage, puis sa version
            {
                Global.listeProduitsDevis.Save(Path.Combine(localVersionPath, fichierProduits));
                PlayerPrefs.SetString("version", versionDistante);
                PlayerPrefs.Save();
            }

        }
    }

    /// <summary>
    /// Returns true when nothing new is found or the manifest can't be read. On a first run the
    /// stored version is that of the bundled file.
    /// </summary>
    public bool checkVersion() //Vérifie si la version distante du manifest est différente de celle présente dans les données
    {
        string remote_str = versionDistante = Load(versionPath + manifestVersion);
        if (remote_str == "0") return true; //Manifest illisible : continuer avec la liste présente sur le PC
        if (PlayerPrefs.HasKey("version")) //Si existe, comparer avec la version en cache
        {
            string local_str = PlayerPrefs.GetString("version");
            if (local_str != remote_str) //Version différente
            {
                return false;
            }
        }
        else //La playerpref version n'existe pas sur cette machine
        {
            //Génère la playerpref avec la version du fichier fourni avec le jeu
            PlayerPrefs.SetString("version", versionFichierInit);
            PlayerPrefs.Save();
            return remote_str == versionFichierInit;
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
            using (StringReader reader = new StringReader(lireFichier(fileName)))
            {
                string line;
                if ((line = reader.ReadLine()) != null) version = line; //Lecture du manifest, la valeur de version est présente sur la première ligne. 
                reader.Close();
            }
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }

        return version;
    }

    /// <summary>
    /// Reads a remote (http, https) or local file through UnityWebRequest, waiting for its end.
    /// </summary>
    string lireFichier(string adresse) //Lecture d'un fichier distant ou présent sur le PC
    {
        using (UnityWebRequest requete = UnityWebRequest.Get(new Uri(adresse).AbsoluteUri)) //Un chemin du PC devient une adresse file://
        {
            requete.SendWebRequest();
            while (!requete.isDone) { } //Attente de la fin du téléchargement
            if (!string.IsNullOrEmpty(requete.error)) throw new IOException(requete.error);
            return requete.downloadHandler.text;
        }
    }
}
