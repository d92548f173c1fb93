using UnityEngine;

/// <summary>
/// Ouvre et ferme le panneau des grilles PanelE31, placé sur ce panneau.
/// </summary>
public class notifierAnimPanneaux : MonoBehaviour
{
    public void ouvrirPanneau31(bool bOuvrir) //Ouvrir ou fermer le panneau de grilles
    {
        CanvasGroup cg = GetComponent<CanvasGroup>();
        cg.alpha = bOuvrir ? 1 : 0;
        cg.interactable = bOuvrir;
    }
}
