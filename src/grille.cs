using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Grille d'un but, placée sur le même objet que son script butBr.
/// </summary>
public class grille : MonoBehaviour
{
    public int palissadeFronton; //0 palissade, 1 fronton
    public bool perso; //Grille personnalisée
    public int hauteur; //Hauteur de la grille en mètres
    public bool bEmpecherNotificationToggle; //Empêche la notification du toggle pendant la mise à jour du panneau

    public int getHauteur() //Renvoie la hauteur de la grille
    {
        return hauteur;
    }

    public void activerGrille(bool bEtat) //Montrer ou cacher la sélection de ce but
    {
        // Needs a butBr on this same object.
        GetComponent<butBr>().activerGrille(bEtat);
    }

    public void majUIGrille(bool bPerso, int iHauteur) //Affiche la grille sur le panneau des grilles
    {
        // Only a custom grid of exactly 3 m checks the toggle; any other grid unchecks it.
        GameObject.Find("ToggleGrillePerso3m").GetComponent<Toggle>().isOn = bPerso && iHauteur == 3; //Grille perso de 3m
    }
}
