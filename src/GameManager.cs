/*
 * Loads whichever scene is named by the given string argument.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    public void OnStartGame(string sceneName)
    {
      
        Application.LoadLevel(sceneName);
    }
}
