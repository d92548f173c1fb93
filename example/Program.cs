// The host's part, as the game's scene and engine would play it: builds the scene in code, runs
// frames and prints what each job did.
// Usage: dotnet run --project example -- FOLDER (the folder that stands in for the publication site)
using System;
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

string site = Path.GetFullPath(args.Length > 0 ? args[0] : "example/site") + "/";
Global.bAdmin = true; //Tient lieu de la connexion des administrateurs, hors de ce code

// Le terrain et la camera qui le cadre
Renderer terrain = new GameObject("Terrain").AddComponent<Renderer>();
terrain.bounds = new Bounds(new Vector3(0, 0.5f, 0), new Vector3(20, 1, 40));
GameObject camera = new GameObject("Main Camera");
camera.AddComponent<Camera>();
CameraScreen cadrage = camera.AddComponent<CameraScreen>();
cadrage.target = terrain;
cadrage.terrain = terrain;

// La camera qui tourne autour du terrain à la souris
GameObject orbite = new GameObject("Orbit Camera");
MouseOrbitImproved souris = orbite.AddComponent<MouseOrbitImproved>();
souris.target = terrain.transform;

// Les deux buts et le panneau des grilles
butBr palissade = But("ButPalissade", 0, false, true, 3);
butBr fronton = But("ButFronton", 1, true, false, 5);
GameObject panneau = new GameObject("PanelE31");
panneau.AddComponent<CanvasGroup>().alpha = 0;
panneau.AddComponent<notifierAnimPanneaux>();
CanvasGroup panneau1 = new GameObject("PanelE31-1").AddComponent<CanvasGroup>();
CanvasGroup panneau2 = new GameObject("PanelE31-2").AddComponent<CanvasGroup>();
Toggle toggle3m = new GameObject("ToggleGrillePerso3m").AddComponent<Toggle>();
new GameObject("Label").AddComponent<Text>().transform.parent = toggle3m.transform;
new GameObject("EventSystem").AddComponent<EventSystem>();

// Le choix du catalogue et le champ GUI ; la copie sur le PC va dans le dossier Documents, comme sur un poste de bureau
Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Documents"));
manageVersionProduits versions = new GameObject("Versions").AddComponent<manageVersionProduits>();
versions.versionPath = site;
new GameObject("Console").AddComponent<ConsoleNamedKeyBugFix>();

string copie = Path.Combine(versions.localVersionPath, "product_list.xml");
DateTime copieAvant = File.GetLastWriteTimeUtc(copie); //Une date de 1601 sans copie
Host.Frame();
Console.WriteLine($"CameraScreen: camera at {camera.transform.position}, looking along {camera.transform.rotation * new Vector3(0, 0, 1)}");
Console.WriteLine($"MouseOrbitImproved at start: {orbite.transform.position}, angles {orbite.transform.eulerAngles}");
Input.mouseButtons[2] = true;
Input.axes["Mouse X"] = 2;
Input.axes["Mouse Y"] = -1;
Host.Frame();
Console.WriteLine($"MouseOrbitImproved after a middle-button drag: {orbite.transform.position}, angles {orbite.transform.eulerAngles}");
Input.mouseButtons[2] = false;
Input.axes.Clear();
Input.axes["Mouse ScrollWheel"] = 1;
Host.Frame();
Console.WriteLine($"MouseOrbitImproved after a wheel turn: distance {souris.distance}, {orbite.transform.position}");
Input.axes.Clear();

foreach (butBr but in new[] { palissade, fronton })
{
    but.gameObject.SendMessage("OnClick");
    Console.WriteLine($"Click on {but.gameObject.name}: selected {Global.grilleSelec.gameObject.name}, selec shown on palissade {palissade.selec.activeSelf}, fronton {fronton.selec.activeSelf}; "
        + $"PanelE31 alpha {panneau.GetComponent<CanvasGroup>().alpha}, PanelE31-1 {panneau1.alpha}, PanelE31-2 {panneau2.alpha}; 3 m toggle interactable {toggle3m.interactable}, on {toggle3m.isOn}");
}

// D'où vient le catalogue, selon le choix de manageVersionProduits
string source = File.GetLastWriteTimeUtc(copie) != copieAvant ? "the published catalogue in " + site
    : File.Exists(copie) ? "the copy on the PC in " + versions.localVersionPath : "the bundled catalogue";
Console.WriteLine($"Catalogue: version {PlayerPrefs.GetString("version")}, from {source}, {Global.listeProduitsDevis.Produits.Count} products");
foreach (produitDevis p in Global.listeProduitsDevis.Produits.GetRange(0, Math.Min(3, Global.listeProduitsDevis.Produits.Count)))
    Console.WriteLine($"  {p.Arktcodart}: {p.Arctlib01}");
foreach ((string nom, Rect rect, string texte) in GUI.drawn)
    Console.WriteLine($"GUI pass: text field named {nom}, {rect.width}x{rect.height} at ({rect.x}, {rect.y}), text \"{texte}\"");

static butBr But(string nom, int palissadeFronton, bool bCombineBresilien, bool perso, int hauteur) //Un but, sa grille et son image de sélection
{
    GameObject objet = new GameObject(nom);
    grille g = objet.AddComponent<grille>();
    g.palissadeFronton = palissadeFronton;
    g.perso = perso;
    g.hauteur = hauteur;
    butBr but = objet.AddComponent<butBr>();
    but.grille0 = g;
    but.bCombineBresilien = bCombineBresilien;
    but.selec = new GameObject("Selec");
    but.selec.transform.parent = objet.transform;
    but.selec.SetActive(false);
    return but;
}
