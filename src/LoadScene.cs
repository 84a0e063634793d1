/*
 * Loads the scene named in sceneName when this object is clicked.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour {

  public string sceneName;

  void OnClick() {
    Debug.Log ("Load Scene Clicked");
    Application.LoadLevel (sceneName);
  }
}
