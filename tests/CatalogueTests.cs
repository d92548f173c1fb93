/*
 * Checks how manageVersionProduits picks the product catalogue (the bundled one, the one published
 * on the site, or the copy on the PC) and what it stores as the version. Publier writes a manifest
 * line and a one-product list on the site, and Servir serves that folder over http. Demarrer
 * starts a fresh scene with the script pointed at the site and the PC folder, then runs one frame.
 * Each test sets the stored version first, because PlayerPrefs is kept in a file between runs.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class CatalogueTests : Scene
{
    // Le site de publication et le dossier du PC, propres à chaque test
    readonly string site = Directory.CreateTempSubdirectory().FullName + "/";
    /// <summary>
    /// Each test gets two new temporary folders; their paths end with a slash because file paths
    /// are built here by plain concatenation.
    /// </summary>
    readonly string pc = Directory.CreateTempSubdirectory().FullName + "/";

    void Publier(string version, string code)
    {
        File.WriteAllText(site + "version.manifest", version + "\n");
        containerProduitsDevis liste = new containerProduitsDevis();
        liste.Produits.Add(new produitDevis { Arktcodart = code });
        liste.Save(site + "product_list.xml");
    }

    // Le site servi en http sur un port libre de cette machine
    string Servir()
    {
        TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        // Port 0 lets the system pick a free port; the listener stops at once so that HttpListener
        // can take that port.
        string adresse = $"http://localhost:{((IPEndPoint)libre.LocalEndpoint).Port}/";
        libre.Stop();
        HttpListener serveur = new HttpListener();
        serveur.Prefixes.Add(adresse);
        serveur.Start();
        Task.Run(() =>
        {
            while (true)
            {
                HttpListenerContext requete = serveur.GetContext();
                string fichier = site + requete.Request.Url.AbsolutePath.TrimStart('/');
                if (File.Exists(fichier)) requete.Response.OutputStream.Write(File.ReadAllBytes(fichier));
                else requete.Response.StatusCode = 404;
                requete.Response.Close();
            }
        });
        return adresse;
    }

    void Demarrer(string adresse = null)
    {
        // Clearing first keeps the script from an earlier Demarrer out of this frame.
        Host.Clear();
        manageVersionProduits versions = new GameObject("Versions").AddComponent<manageVersionProduits>();
        versions.versionPath = adresse ?? site;
        versions.localVersionPath = pc;
        Host.Frame();
    }

    [Fact]
    public void Save_puis_Load_rend_les_produits()
    {
        containerProduitsDevis liste = new containerProduitsDevis();
        liste.Produits.Add(new produitDevis { Arktcodart = "POT-1", Arctlib01 = "Poteau", Arcntarif1 = "12.50" });
        liste.Save(pc + "liste.xml");

        containerProduitsDevis lue = containerProduitsDevis.Load(pc + "liste.xml", false);
        produitDevis p = Assert.Single(lue.Produits);
        Assert.Equal(("POT-1", "Poteau", "12.50"), (p.Arktcodart, p.Arctlib01, p.Arcntarif1));
        // A field that was not set comes back null.
        Assert.Null(p.Arctsoudou);
        Assert.Equal("POT-1", Assert.Single(containerProduitsDevis.LoadFromText(File.ReadAllText(pc + "liste.xml")).Produits).Arktcodart);

        // true reads the bundled catalogue from Resources by its path without extension: three
        // products, with BUT-HB first.
        containerProduitsDevis fournie = containerProduitsDevis.Load("devis/product_list", true);
        Assert.Equal(3, fournie.Produits.Count);
        Assert.Equal(("BUT-HB", "But de handball"), (fournie.Produits[0].Arktcodart, fournie.Produits[0].Arctlib01));
    }

    [Fact]
    public void Premier_demarrage_compare_avec_la_version_fournie()
    {
        Global.bAdmin = true;
        PlayerPrefs.DeleteKey("version");
        Publier("v1", "PUB");

        Demarrer();

        Assert.Equal("v1", PlayerPrefs.GetString("version"));
        Assert.Equal("BUT-HB", Global.listeProduitsDevis.Produits[0].Arktcodart);
        // v1 is not taken as newer than the bundled list: the version is stored, the bundled
        // products stay, and nothing is copied to the PC.
        Assert.False(File.Exists(pc + "product_list.xml"));

        PlayerPrefs.DeleteKey("version");
        Publier("v2", "PUB"); // Plus récente que la liste fournie : chargée dès le premier démarrage
        Demarrer();
        Assert.Equal("v2", PlayerPrefs.GetString("version"));
        Assert.Equal("PUB", Assert.Single(Global.listeProduitsDevis.Produits).Arktcodart);
    }

    [Fact]
    public void Une_nouvelle_version_est_chargee_en_http_puis_relue_sur_le_PC()
    {
        Global.bAdmin = true;
        PlayerPrefs.SetString("version", "v1");
        string adresse = Servir();
        File.WriteAllText(site + "version.manifest", "v2\n");

        Assert.ThrowsAny<IOException>(() => Demarrer(adresse)); // Liste introuvable : la version reste à refaire
        Assert.Equal("v1", PlayerPrefs.GetString("version"));

        Publier("v2", "PUB");
        Demarrer(adresse);
        Assert.Equal("v2", PlayerPrefs.GetString("version"));
        Assert.Equal("PUB", Assert.Single(Global.listeProduitsDevis.Produits).Arktcodart);
        // Once loaded from the site, the list is copied to the PC folder. The next start with the
        // same version reads that copy, so the AUTRE code is never seen.
        Assert.True(File.Exists(pc + "product_list.xml"));

        Publier("v2", "AUTRE"); // Même version : la liste publiée n'est plus lue
        Demarrer(adresse);
        Assert.Equal("PUB", Assert.Single(Global.listeProduitsDevis.Produits).Arktcodart);
    }

    [Fact]
    public void Un_manifeste_illisible_garde_la_liste_du_PC()
    {
        Global.bAdmin = true;
        PlayerPrefs.SetString("version", "v1");
        Publier("v1", "PUB");
        File.Delete(site + "version.manifest");

        Demarrer();

        Assert.Equal("v1", PlayerPrefs.GetString("version"));
        // The fresh PC folder holds no copy, so the list is the bundled one and the stored version
        // is kept.
        Assert.Equal("BUT-HB", Global.listeProduitsDevis.Produits[0].Arktcodart);
    }

    [Fact]
    public void Sans_administrateur_rien_n_est_charge()
    {
        PlayerPrefs.SetString("version", "v1");
        Publier("v2", "PUB");

        Demarrer();

        // Global.bAdmin is not set to true here, unlike in the other tests, and the newer v2 is
        // neither loaded nor stored.
        Assert.Null(Global.listeProduitsDevis);
        Assert.Equal("v1", PlayerPrefs.GetString("version"));
    }
}
