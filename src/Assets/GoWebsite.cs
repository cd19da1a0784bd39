/*
 * Opens one fixed web page through Application.OpenURL whenever GoToWebsite runs.
 */
using UnityEngine;

public class GoWebsite : MonoBehaviour
{
    public void GoToWebsite()
    {
        Application.OpenURL("http://calculator-games.example/");
    }
}
