/*
 * Every GUI pass draws an invisible, named text field.
 */
using UnityEngine;

public class ConsoleNamedKeyBugFix : MonoBehaviour {
    void OnGUI() {
       GUI.SetNextControlName(gameObject.GetHashCode().ToString());
       GUI.TextField(new Rect(0, 0, 0, 0), "");
    }
}
