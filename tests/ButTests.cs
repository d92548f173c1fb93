/*
 * Checks what a click on a goal does to the shared selection and to the grids panel, and checks
 * the named text field that ConsoleNamedKeyBugFix draws. The constructor builds the panel objects
 * that the scripts look up by name. Each test then adds goals made by But, delivers the click
 * through SendMessage as the host would, and reads Global.grilleSelec, the selection images, and
 * the CanvasGroup and toggle values.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class ButTests : Scene
{
    /// <summary>
    /// Kept so that a test can put the pointer over the UI.
    /// </summary>
    readonly EventSystem evenements;
    readonly CanvasGroup panneau, panneau1, panneau2;
    readonly Toggle toggle3m;
    readonly Text texte3m;

    public ButTests() // Le panneau des grilles, après que Scene a vidé la scène
    {
        evenements = new GameObject("EventSystem").AddComponent<EventSystem>();
        panneau = new GameObject("PanelE31").AddComponent<CanvasGroup>();
        panneau1 = new GameObject("PanelE31-1").AddComponent<CanvasGroup>();
        panneau2 = new GameObject("PanelE31-2").AddComponent<CanvasGroup>();
        toggle3m = new GameObject("ToggleGrillePerso3m").AddComponent<Toggle>();
        texte3m = new GameObject("Label").AddComponent<Text>();
        panneau.gameObject.AddComponent<notifierAnimPanneaux>();
        // The panel starts closed, because the stub's CanvasGroup starts at alpha 1; this lets a
        // test see whether a click opened it.
        panneau.alpha = 0;
        // Puts the label under the toggle, where GetComponentInChildren called from the toggle
        // reaches it.
        texte3m.transform.parent = toggle3m.transform;
    }

    /// <summary>
    /// grille and butBr share one object because grille.activerGrille finds butBr with GetComponent
    /// on its own object; the selection image starts hidden.
    /// </summary>
    static butBr But(string nom, int palissadeFronton, bool bCombineBresilien, bool perso, int hauteur)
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

    [Fact]
    public void Un_clic_selectionne_le_but_et_prepare_le_panneau()
    {
        butBr palissade = But("ButPalissade", 0, false, true, 3);
        butBr fronton = But("ButFronton", 1, true, false, 5);

        palissade.gameObject.SendMessage("OnClick");
        Assert.Same(palissade.grille0, Global.grilleSelec);
        Assert.True(palissade.selec.activeSelf);
        Assert.Equal((1f, true), (panneau.alpha, panneau.interactable));
        Assert.Equal((1f, true), (panneau1.alpha, panneau1.interactable));
        Assert.Equal((0.5f, false), (panneau2.alpha, panneau2.interactable));
        Assert.True(toggle3m.interactable);
        Assert.Equal(1f, texte3m.color.r);
        Assert.True(toggle3m.isOn); // Grille perso de 3 m

        fronton.gameObject.SendMessage("OnClick");
        Assert.Same(fronton.grille0, Global.grilleSelec);
        Assert.False(palissade.selec.activeSelf);
        Assert.True(fronton.selec.activeSelf);
        Assert.Equal((0.5f, false), (panneau1.alpha, panneau1.interactable));
        Assert.False(toggle3m.interactable);
        Assert.Equal(180 / 255f, texte3m.color.r);
        // False because the fronton's grid is not perso, so majUIGrille's test of perso and a
        // height of 3 fails before the height of 5 matters.
        Assert.False(toggle3m.isOn);
    }

    [Fact]
    public void Un_clic_sur_l_interface_ou_sur_des_grilles_figees_ne_change_rien()
    {
        butBr but = But("But", 1, false, false, 3);

        evenements.pointerOverUI = true;
        but.gameObject.SendMessage("OnClick");
        evenements.pointerOverUI = false;
        // The first click came over the UI and this one meets frozen grids; the asserts below show
        // that neither moved the selection, opened the panel or changed the toggle.
        Global.bGrillesEditables = false;
        but.gameObject.SendMessage("OnClick");

        Assert.Null(Global.grilleSelec);
        Assert.False(but.selec.activeSelf);
        Assert.Equal(0f, panneau.alpha);
        Assert.True(toggle3m.interactable);
    }

    [Fact]
    public void ConsoleNamedKeyBugFix_dessine_un_champ_vide_nomme()
    {
        GameObject objet = new GameObject("Console");
        objet.AddComponent<ConsoleNamedKeyBugFix>();

        Host.Frame();

        (string nom, Rect rect, string texte) = Assert.Single(GUI.drawn);
        // The control's name is the object's hash code as text. GUI.drawn is cleared before each
        // OnGUI pass, so the single entry comes from this frame.
        Assert.Equal(objet.GetHashCode().ToString(), nom);
        Assert.Equal((0f, 0f, 0f, 0f), (rect.x, rect.y, rect.width, rect.height));
        Assert.Equal("", texte);
    }
}
