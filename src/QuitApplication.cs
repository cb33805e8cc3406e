using UnityEngine;

public class QuitApplication: MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            // Application.Quit has no effect in the editor, so the log confirms the key fired.
            Debug.Log("Quitted");
            Application.Quit();
        }
    }
}
