using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Click handler on a goal; it makes this goal's grille the selected one and sets up the nets panel
/// for it.
/// </summary>
public class butBr : MonoBehaviour
{
	public grille grille0; //Récupère le script grille placé dans l'objet butBr
	public GameObject selec; //Récupère le GameObject Selec placé sur la prefab butBr
    public bool bCombineBresilien; //Définit si la grille a besoin de vérifier la présence de fronton pour autoriser ou non les grilles 5m de haut

    private void OnClick() // Action quand on clique sur un but
    {
        // Clicks that land on UI are ignored, so pressing a panel button over a goal does not
        // reselect it.
        if (Global.bGrillesEditables && !EventSystem.current.IsPointerOverGameObject())//Si les grilles sont modifiables
        {
            // This stays 0 for any palissadeFronton other than 0 or 1, which leaves the 3 m toggle
            // enabled.
            int fronton = 0;

            switch (grille0.palissadeFronton)
            {
                case 0: //Palissade
                    fronton = Global.hauteurPareBallonDefautPalissade;
                    break;
                case 1: //Fronton
                    fronton = Global.hauteurPareBallonDefautFronton;
                    break;
            }

            CanvasGroup cgPanelE31 = GameObject.Find("PanelE31-1").GetComponent<CanvasGroup>();
            CanvasGroup cgPanelE31_2 = GameObject.Find("PanelE31-2").GetComponent<CanvasGroup>();

            Toggle t = GameObject.Find("ToggleGrillePerso3m").GetComponent<Toggle>(); //Désactivation de la grille perso 3m quand presence de fronton
            Text nameToggle = t.GetComponentInChildren<Text>();
            // The toggle is greyed out only for a nonzero height below 3.
            if (fronton != 0 && fronton < 3)
            {
                t.interactable = false;
                nameToggle.color = new Color(180 / 255f, 180 / 255f, 180 / 255f);
            }
            else
            {
                t.interactable = true;
                nameToggle.color = Color.white;
            }

            if (cgPanelE31 != null)
            {
                if (!bCombineBresilien)
                {
                    cgPanelE31.alpha = 1;
                    cgPanelE31.interactable = true;
                }
                else
                {
                    cgPanelE31.alpha = 0.5f;
                    cgPanelE31.interactable = false;
                }
            }
            if (cgPanelE31_2 != null)
            {
                cgPanelE31_2.alpha = 0.5f;
                cgPanelE31_2.interactable = false;
            }


            // Raised just for the panel and UI update below, then lowered again at the end.
            grille0.bEmpecherNotificationToggle = true;

            GameObject.Find("PanelE31").GetComponent<notifierAnimPanneaux>().ouvrirPanneau31(true); //Ouvrir le panneau de grilles

            // The previous grille is deselected first, so only one selection frame shows.
            if (Global.grilleSelec != null && Global.grilleSelec != grille0)
            {
                Global.grilleSelec.activerGrille(false);
            }

            activerGrille(true);//Indique que la grille est sélectionnée

            Global.grilleSelec = grille0;
            // Runs after grilleSelec is set, so the panel shows this grille's perso and height.
            grille0.majUIGrille(grille0.perso, grille0.getHauteur());

            grille0.bEmpecherNotificationToggle = false;
        }
    }

	public void activerGrille(bool bEtat){ //Cacher ou montrer l'image de sélection sur la grille
		selec.SetActive (bEtat);
	}

}
