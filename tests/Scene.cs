using UnityEngine;
using Xunit;

// The tests share the stand-in's scene, input and Global
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, with Global as the program starts
public abstract class Scene
{
    protected Scene()
    {
        Host.Clear();
        Global.bGrillesEditables = true;
        Global.grilleSelec = null;
        Global.bAdmin = false;
        Global.listeProduitsDevis = null;
    }

    protected static void Proche(Vector3 attendu, Vector3 obtenu) =>
        Assert.True((attendu - obtenu).magnitude < 1e-3f, $"attendu {attendu}, obtenu {obtenu}");
}
