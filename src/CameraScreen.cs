using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Reframes the camera on the field every frame, so changes to the terrain bounds take effect at
/// once.
/// </summary>
public class CameraScreen : MonoBehaviour
{
    public Renderer target;
    public Renderer terrain;

    void Update()
    {
        Vector3 center = target.bounds.center; //Position du centre du terrain de jeu

        {
            Vector3 terSize = terrain.bounds.size; //Récupération des valeurs en l,h et L du terrain 
            float r = terSize.z / terSize.x; //Calcul du ratio z/x
            // The look point is raised only when the field is deeper than wide: r of 1 gives 0, r
            // of 2 or more gives half the terrain height.
            float perspectiveReduction = Mathf.Lerp(0f, terSize.y * .5f, Mathf.Clamp01(r - 1f));//Calcul de compensation d'altitude de vue
            Bounds b = terrain.bounds;

            float objectSize = b.extents.magnitude; //Calcul de la demi-diagonale du terrain
            // This is the distance at which a sphere of the half-diagonal fits the vertical field
            // of view; 0.85 then brings the camera closer.
            float distance = objectSize / Mathf.Sin(Mathf.Deg2Rad * GetComponent<Camera>().fieldOfView / 2f);//Calcul de la distance de la camera en fonction du fov
            Vector3 dir = new Vector3(-1.0f, +1.0f, -1.0f).normalized;//Création d'un vecteur de dimension 1 afin de déterminer la direction de la camera par rapport au terrain
            transform.position = center + (dir * distance) * 0.85f;//0.85 = réduction de la distance

            Vector3 offset = center + new Vector3(0f, perspectiveReduction, 0f); //Ajoute la compensation d'altitude
            transform.LookAt(offset);//Oriente la camera correctement
        }

    }
}
