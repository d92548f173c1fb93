/*
 * Runs the two camera scripts frame by frame on a bare scene. CameraScreen must place and aim the
 * camera from the terrain's bounds after one frame. MouseOrbitImproved must keep, turn, zoom and
 * pull in its camera as the test changes mouse input and obstacles between frames.
 */
using System;
using UnityEngine;
using Xunit;

public class CameraTests : Scene
{
    [Theory]
    [InlineData(10f, 0f)] // Terrain carré : visée au centre
    [InlineData(20f, 2f)] // Deux fois plus profond que large : visée relevée de la moitié de la hauteur
    public void CameraScreen_cadre_le_terrain(float profondeur, float hausse)
    {
        Renderer terrain = new GameObject("Terrain").AddComponent<Renderer>();
        terrain.bounds = new Bounds(new Vector3(5, 0, 3), new Vector3(10, 4, profondeur));
        GameObject camera = new GameObject("Camera");
        camera.AddComponent<Camera>();
        CameraScreen cadrage = camera.AddComponent<CameraScreen>();
        cadrage.target = terrain;
        cadrage.terrain = terrain;

        Host.Frame();

        Vector3 centre = terrain.bounds.center;
        // Uses half of the stub camera's 60 degree field of view. For a depth of 10 the extents
        // (5, 2, 5) have a length of about 7.35, which gives 14.70; the camera keeps 0.85 of that,
        // about 12.49 from the centre.
        float distance = terrain.bounds.extents.magnitude / MathF.Sin(30 * MathF.PI / 180);
        Proche(centre + new Vector3(-1, 1, -1).normalized * distance * 0.85f, camera.transform.position);
        Vector3 visee = centre + new Vector3(0, hausse, 0);
        // The rotation applied to +Z gives the direction the camera faces, which is compared with
        // the unit vector from the camera to the aim point.
        Proche((visee - camera.transform.position).normalized, camera.transform.rotation * new Vector3(0, 0, 1));
    }

    [Fact]
    public void MouseOrbitImproved_tourne_au_bouton_du_milieu_et_zoome_a_la_molette()
    {
        GameObject cible = new GameObject("Cible");
        cible.transform.position = new Vector3(1, 0, 2);
        GameObject camera = new GameObject("Camera");
        camera.transform.rotation = Quaternion.Euler(30, 40, 0);
        MouseOrbitImproved orbite = camera.AddComponent<MouseOrbitImproved>();
        orbite.target = cible.transform;

        Host.Frame(); // Start part des angles de la camera
        // Start keeps the camera's angles and places it 25 units behind the target along them.
        Proche(Quaternion.Euler(30, 40, 0) * new Vector3(0, 0, -25) + cible.transform.position, camera.transform.position);

        Input.axes["Mouse X"] = 1;
        Input.axes["Mouse Y"] = 1;
        Host.Frame(); // Sans bouton ni molette, la camera garde sa pose
        Proche(Quaternion.Euler(30, 40, 0) * new Vector3(0, 0, -25) + cible.transform.position, camera.transform.position);

        Input.mouseButtons[2] = true;
        Host.Frame(); // x += 1 * 12 * 25 * 0.02, y -= 1 * 160 * 0.02
        // With the sums in the comment above, 40 + 6 gives 46 around Y and 30 - 3.2 gives 26.8
        // around X.
        Proche(new Vector3(26.8f, 46, 0), camera.transform.eulerAngles);
        Proche(Quaternion.Euler(26.8f, 46, 0) * new Vector3(0, 0, -25) + cible.transform.position, camera.transform.position);

        Input.mouseButtons[2] = false;
        Input.axes.Clear();
        Input.axes["Mouse ScrollWheel"] = 1;
        Host.Frame();
        Assert.Equal(20, orbite.distance);
        Proche(Quaternion.Euler(26.8f, 46, 0) * new Vector3(0, 0, -20) + cible.transform.position, camera.transform.position);
        Input.axes["Mouse ScrollWheel"] = 10;
        Host.Frame();
        // A wheel value of 10 would push the distance below the allowed range, and -10 would push
        // it above; the distance stops at distanceMin and distanceMax.
        Assert.Equal(orbite.distanceMin, orbite.distance);
        Input.axes["Mouse ScrollWheel"] = -10;
        Host.Frame();
        Assert.Equal(orbite.distanceMax, orbite.distance);

        Input.axes.Clear();
        Input.mouseButtons[2] = true;
        // A box of side 2 sits 10 units from the target on the camera's line. The button is held
        // with no movement, so the pose is worked out again at the same angles.
        Physics.obstacles.Add(new Bounds(Quaternion.Euler(26.8f, 46, 0) * new Vector3(0, 0, -10) + cible.transform.position, new Vector3(2, 2, 2)));
        Host.Frame(); // Un obstacle rapproche la camera sans changer le zoom
        Assert.InRange((camera.transform.position - cible.transform.position).magnitude, 8, 10);
        Assert.Equal(orbite.distanceMax, orbite.distance);
        Physics.obstacles.Clear();
        Host.Frame();
        Proche(Quaternion.Euler(26.8f, 46, 0) * new Vector3(0, 0, -orbite.distanceMax) + cible.transform.position, camera.transform.position);

        // 370 comes back as 10, not 90, so the angle is wrapped by 360 before the range 0 to 90
        // applies.
        Assert.Equal(10, MouseOrbitImproved.ClampAngle(370, 0, 90));
    }
}
