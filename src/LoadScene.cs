using UnityEngine;
/// <summary>
/// this script load the main scene
/// infut the scene name 
/// </summary>
public class LoadScene : MonoBehaviour
{
    public string SceneName = string.Empty;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        // An empty SceneName makes the load fail, so it must be set on each button.
        Application.LoadLevelAsync(SceneName);
    }
}
