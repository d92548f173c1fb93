/// <summary>
/// Réglages et état partagés par les scripts.
/// </summary>
public static class Global
{
    public static bool bGrillesEditables = true; //Les grilles peuvent être modifiées
    public static int hauteurPareBallonDefautPalissade = 0; //Hauteur par défaut du pare-ballon sur une palissade
    public static int hauteurPareBallonDefautFronton = 2; //Hauteur par défaut du pare-ballon sur un fronton
    /// <summary>
    /// Set when a goal is clicked; a click leaves it unchanged while bGrillesEditables is false.
    /// </summary>
    public static grille grilleSelec; //Grille sélectionnée
    public static bool bAdmin = false; //L'utilisateur est un administrateur
    /// <summary>
    /// A start without bAdmin leaves this null.
    /// </summary>
    public static containerProduitsDevis listeProduitsDevis; //Liste des produits chargée
}
